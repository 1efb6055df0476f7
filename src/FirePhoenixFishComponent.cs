/*
 * Drives a Spine phoenix boss that lives within a 24-second window. SpineRun turns FishDelayTime
 * into a start offset, places and angles the spine from depth and path id, plays the fly animation
 * from that offset and schedules recycling at the 24-second mark. FishDie stops everything, shakes
 * the phoenix, bursts coins and hides it. It then either hands off to InGameFirePhoenixComponent
 * when wild fishes exist, or plays the big-wheel award directly; both paths recycle the fish.
 */
using Spine;
using Spine.Unity;
using System.Collections;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// 凤凰鱼 组件
	/// </summary>
	[ObjectSystem]
	public class FirePhoenixFishComponentAwakeSystem : AwakeSystem<FirePhoenixFishComponent>
	{
		public override void Awake(FirePhoenixFishComponent self)
		{
			self.Awake();
		}
	}
	public class FirePhoenixFishComponent : Component
	{
		public EPlayerPosition pos;
		private Fish fish;
		private Player player;
        private BaseSpineFishComponent SpineFishComponent;
		private Transform boom_pos;
		private M2C_FishDie info;
		private float CurrentDelayTime;
		private SkeletonAnimation fish_spine;
		private MeshRenderer fish_spine_MeshRender;

		public void Awake()
		{
			this.fish = this.GetParent<Fish>();
			this.boom_pos = this.fish.Transform.Find("boom_coin");
			this.fish.AddComponent<MultiLockFishComponent>();
			this.fish_spine = this.GetParent<Fish>().Transform.Find("fish_spine").GetComponent<SkeletonAnimation>();
			this.fish_spine_MeshRender = this.fish_spine.gameObject.GetComponent<MeshRenderer>();
			this.fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 1;
			this.SpineFishComponent = this.fish.AddComponent<BaseSpineFishComponent>();
			this.fish._ResetFish -= this.ResetFish;
			this.fish._ResetFish += this.ResetFish;
			this.fish._SpineRun -= this.SpineRun;
			this.fish._SpineRun += this.SpineRun;
			this.fish_spine.Initialize(true);
		}

		private void ResetFish()
		{
			this.SpineFishComponent.Reset();
			fish_spine.skeleton.SetColor(Color.white);
			this.SpineFishComponent.InitSpine();
			this.fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 1;
		}

		private void SpineRun()
		{
			// Values between -24 and -1 are negated into an offset: -10 gives 10, so the animation
			// starts 10 s in and StartRun waits 14 s. Values at or below -24 are past the window,
			// so the fish is recycled at once. Other values are used unchanged.
			if (this.fish.FishInfo.FishSwim.FishDelayTime < -1f)
			{
				if (this.fish.FishInfo.FishSwim.FishDelayTime > -24f)
				{
					this.CurrentDelayTime = this.fish.FishInfo.FishSwim.FishDelayTime * -1f;
				}
				else
				{
					fish.RecycleFish();
					return;
				}
            }
			else
			{
				this.CurrentDelayTime = this.fish.FishInfo.FishSwim.FishDelayTime;
			}
			this.fish_spine.AnimationState.Event -= OnDieStateEvent;
			this.fish_spine.AnimationState.Event += OnDieStateEvent;
			// Depth scales to z (depth 2 gives 600), and PathId picks the angle in 30° steps
			// (PathId 2 gives 60°).
			this.SpineFishComponent.SetInitPosition(new Vector3(0, 0, this.fish.FishInfo.FishBase.depth * 300));
			this.SpineFishComponent.SetAngle(this.fish.FishInfo.FishSwim.PathInfo.PathId * 30f);
			this.SpineFishComponent.Play("Phoenix_L_Fly", false, this.CurrentDelayTime);
			this.fish.EnableCollider(true);
			fish.StartCoroutine(this.StartRun());
		}

		private IEnumerator StartRun()
		{
			yield return new WaitForSeconds(24 - this.CurrentDelayTime);
			fish.RecycleFish();
		}

		public void FishDie(EPlayerPosition pos, M2C_FishDie info)
        {
			fish.StopAllCoroutines();
			this.fish.Stop();
			this.SpineFishComponent.Pause();
			fish_spine.skeleton.SetColor(Color.white);
			this.info = info;
			this.pos = pos;
			this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
			fish.StartCoroutine(Play());
		}

		private IEnumerator Play()
		{
			// Lifts the phoenix into the death sort layer; ResetFish restores SpineFish_High + 1.
			this.fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFishDie + 1;
			MusicSoundComponent.Instance.PlaySound("sound_px_dead_roar");
			this.fish.Transform.DOShakePosition(1.5f, new Vector3(10, 8, 0), 18, 5, false, false);
			yield return new WaitForSeconds(1.5f);
			PlayBoom();
			Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die);
			yield return new WaitForSeconds(0.5f);
			this.SpineFishComponent.HideFish();
			yield return new WaitForSeconds(0.5f);
			// With wild fishes, InGameFirePhoenixComponent takes over from the burst position;
			// otherwise the killer's FishAwardComponent shows the total gold directly.
			if (info.Dragon.WildFishes.count > 0)
			{
				Game.Scene.GetComponent<InGameFirePhoenixComponent>().StartPlay(pos, this.info, this.boom_pos.position);
				this.fish.RecycleFish();
			}
			else
			{
				this.player.GetComponent<FishAwardComponent>().PlayBigZhuanPan_Hw(this.info.SumGold, EDie_FishType_Hw.Phoneix, this.info.AwardNoticeId, this.info.PlayerId, this.info.Pb1B1);
				fish.RecycleFish();
			}
		}

		private void PlayBoom()
		{
			for (int i = 0; i < this.boom_pos.childCount; ++i)
			{
				Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(this.boom_pos.GetChild(i).position);
			}
			MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom");
		}
		public void OnDieStateEvent(TrackEntry track, Spine.Event _event)
		{
			if (track.Animation.Name.Equals("Phoenix_L_Fly"))
			{
				if (_event.Data.Name.Equals("voice"))
				{
					// The int range gives 0 to 99, so 51 to 99 (49 values) choose wings_1 and 0 to
					// 50 (51 values) choose wings_2.
					if(UnityEngine.Random.Range(0,100)> 50)
                    {
						MusicSoundComponent.Instance.PlaySound("sound_px_wings_1");
					}
                    else
                    {
						MusicSoundComponent.Instance.PlaySound("sound_px_wings_2");
					}

				}
			}
		}
	}
}
