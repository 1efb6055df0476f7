/*
 * Runs the swim and death sequence of a Spine-animated fish. Awake caches the parent Fish, its
 * boom_coin anchor and its skeleton renderer, and adds lock and Spine helper components. It also
 * hooks ResetFish and SpineRun to the fish's events. SpineRun turns the fish's delay into a
 * playback offset, then starts coroutines that recycle the fish and play a swim sound. FishDie
 * cancels those coroutines and stores the killer's seat and message. Play then runs a timed shake,
 * coin bursts and hide, and hands off either to InGameBeautyPeopleFishComponent or to the player's
 * award wheel before recycling.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class BeautyPeopleFishComponentAwakeSystem : AwakeSystem<BeautyPeopleFishComponent>
	{
		public override void Awake(BeautyPeopleFishComponent self)
		{
			self.Awake();
		}
	}
	
	public class BeautyPeopleFishComponent : Component
	{
		public EPlayerPosition pos;

		private Fish fish;
		private Player player;
		private BaseSpineFishComponent SpineFishComponent;
		private Transform boom_pos;
		private M2C_FishDie info;
		private float CurrentDelayTime;
		private Spine.Unity.SkeletonAnimation fish_spine;
		private MeshRenderer fish_spine_MeshRender;

		public void Awake()
		{
			fish = GetParent<Fish>();
			boom_pos = fish.Transform.Find("boom_coin");
			fish.AddComponent<MultiLockFishComponent>();
			
			fish_spine = this.GetParent<Fish>().Transform.Find("fish_spine").GetComponent<Spine.Unity.SkeletonAnimation>();
			fish_spine_MeshRender = fish_spine.gameObject.GetComponent<MeshRenderer>();
			
			// Draws this fish two steps above SpineFish_High. Play lowers it to SpineFishDie + 2
			// on death, and ResetFish restores this value.
			fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 2;
			SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();

			// Removing before adding leaves exactly one subscription even if Awake runs again on
			// the same fish.
			fish._ResetFish -= ResetFish;
			fish._ResetFish += ResetFish;

			fish._SpineRun -= SpineRun;
			fish._SpineRun += SpineRun;
			fish_spine.Initialize(true);
		}

		private void ResetFish()
		{
			SpineFishComponent.Reset();

			fish_spine.skeleton.SetColor(Color.white);

			SpineFishComponent.InitSpine();

			fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 2;
		}

		private void SpineRun()
		{
			// A delay below -1 and above -12 is flipped to positive: -5 gives CurrentDelayTime 5,
			// so StartRun recycles after 12 - 5 = 7 s. At -12 or lower the fish is recycled at
			// once without swimming. A delay of -1 or more is used unchanged: -0.5 gives a 12.5 s
			// wait.
			if (fish.FishInfo.FishSwim.FishDelayTime < -1f)
			{
				if (fish.FishInfo.FishSwim.FishDelayTime > -12f)
				{
					CurrentDelayTime = fish.FishInfo.FishSwim.FishDelayTime * -1;
				}
				else
				{
					fish.RecycleFish();
					return;
				}
			}
			else
			{
				CurrentDelayTime = fish.FishInfo.FishSwim.FishDelayTime;
			}

			// Depth is scaled by 300 into z, and the path id picks the angle in 30 degree steps,
			// e.g. PathId 2 gives 60.
			SpineFishComponent.SetInitPosition(new Vector3(0, 0, fish.FishInfo.FishBase.depth * 300));
			SpineFishComponent.SetAngle(fish.FishInfo.FishSwim.PathInfo.PathId * 30);
			SpineFishComponent.Play("swim", false, CurrentDelayTime, 1);

			fish.EnableCollider(true);
			fish.StartCoroutine(StartRun());
			// The sound is only scheduled for offsets under 4. An offset of 1 waits 2.5 s, so the
			// sound lands 3.5 s into the swim.
			if (CurrentDelayTime < 4)
			{
				fish.StartCoroutine(PlaySound());
			}
		}
		
		private IEnumerator StartRun()
		{
			yield return new WaitForSeconds(12f - CurrentDelayTime);
			fish.RecycleFish();
		}
		
		private IEnumerator PlaySound()
		{
			yield return new WaitForSeconds(3.5f - CurrentDelayTime);
			// Range(0,100) returns 0 to 99, so each of the two clips has an even chance.
			if (Random.Range(0,100)<50)
			{
				MusicSoundComponent.Instance.PlaySound("sound_hw_meirenyu_swim_1");
			}
			else
			{
				MusicSoundComponent.Instance.PlaySound("sound_hw_meirenyu_swim_2");
			}
		}

		public void FishDie(EPlayerPosition pos, M2C_FishDie info)
		{
			// This cancels every coroutine on the fish, including StartRun and PlaySound, so the
			// fish is not recycled in the middle of the death sequence.
			fish.StopAllCoroutines();
			fish.Stop();
			SpineFishComponent.Pause();
			
			fish_spine.skeleton.SetColor(Color.white);
			// Play reads info and pos after its waits, so both are stored here before it starts.
			this.info = info;
			this.pos = pos;

			player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
			fish.StartCoroutine(Play());
		}

		private IEnumerator Play()
		{
			MusicSoundComponent.Instance.PlaySound("sound_beautyfish_die");
			fish_spine_MeshRender.sortingOrder = FishSortOrder.SpineFishDie + 2;

			// The timeline runs 1.5 s of shaking, then bursts and camera shake, 0.5 s, hide, 0.5
			// s, then the handoff: about 2.5 s in all.
			fish.Transform.DOShakePosition(1.5f, new Vector3(10, 5, 0), 20, 5f);

			yield return new WaitForSeconds(1.5f);

			PlayBoom();
			Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die,0.8f);
			yield return new WaitForSeconds(0.5f);

			SpineFishComponent.HideFish();

			yield return new WaitForSeconds(0.5f);

			//召唤鱼，然后开始转盘
			if (info.Dragon.WildFishes.count > 0)
			{
				Game.Scene.GetComponent<InGameBeautyPeopleFishComponent>().StartPlay(pos, info, fish.LockPosition);
				fish.RecycleFish();
			}
			else
			{
				// With no wild fishes, the summed gold and award data go straight to the killer's
				// award wheel.
				player.GetComponent<FishAwardComponent>().
					PlayBigZhuanPan_Hw(info.SumGold,EDie_FishType_Hw.BeautyPeopleFish,info.AwardNoticeId,info.PlayerId, info.Pb1B1);
				fish.RecycleFish();
			}
		}

		private void PlayBoom()
		{
			// One coin burst plays per child of boom_coin. With no children, only the sound plays.
			for (int i = 0; i < boom_pos.childCount; i++)
			{
				Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(boom_pos.GetChild(i).position);
			}
			
			MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom");
		}
	}
}
