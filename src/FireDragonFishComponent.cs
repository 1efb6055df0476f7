/*
 * Drives a Spine-animated dragon fish that follows a configured line of points and plays a staged
 * death sequence. Awake adds lock and Spine components, binds child transforms to bones, and hooks
 * ResetFish and SpineRun into the Fish's callbacks, so the Fish calls them when it is reused or
 * recycled. SpineRun picks a starting point from the server delay, then the StartRun coroutine
 * turns the fish toward each later point and replays the swim clip. FireDragonDie stops that
 * coroutine and starts Play, which shakes the camera, pulses the scale, shows the effect children,
 * hands off the reward and finally recycles the fish.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	public partial class FireDragonFishComponent : Component
	{
		public EPlayerPosition pos;

		private Fish fish;

		private Player player;

		private M2C_FishDie info;

		private BaseSpineFishComponent SpineFishComponent;

		/// <summary>
		/// Children whose names contain "effect_"; they are hidden on reset and all shown together
		/// during the death sequence.
		/// </summary>
		private List<GameObject> coin_boom_list;

		private FishDragonLineConfig lineConfig;

		/// <summary>
		/// 修改鱼的运动速度的下标
		/// </summary>
		private int CurrentIndex;

		/// <summary>
		///  当前点的延迟时间
		/// </summary>
		private float CurrentDelayTime;

		/// <summary>
		/// 协程对象，用于动态修改鱼的运动速度
		/// </summary>
		private Coroutine run;

		private IList<M_Good_Item> Items;

		/// <summary>
		/// Child "hit_bone10"; its position is the starting point for the dropped item display.
		/// </summary>
		private GameObject center;


		public void Awake()
		{
			this.fish = this.GetParent<Fish>();
			this.fish.AddComponent<MultiLockFishComponent>();
			this.SpineFishComponent = this.fish.AddComponent<BaseSpineFishComponent>();
			this.SetBones();
			this.center = this.fish.Transform.Find("hit_bone10").gameObject;
			// Removing each handler before adding it keeps it attached once, even if Awake runs
			// again for the same Fish.
			this.fish._ResetFish -= this.ResetFish;
			this.fish._ResetFish += this.ResetFish;
			this.fish._SpineRun -= this.SpineRun;
			this.fish._SpineRun += this.SpineRun;
			this.fish.Transform.Find("fish_spine").GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.Fish;
		}

		/// <summary>
		/// 设置特殊点的骨骼名称
		/// </summary>
		private void SetBones()
		{
			this.fish.Transform.Find("lock_top").GetComponent<Spine.Unity.BoneFollower>().SetBone("bone4");
			this.fish.Transform.Find("lock_mid").GetComponent<Spine.Unity.BoneFollower>().SetBone("bone9");
			this.fish.Transform.Find("lock_bottom").GetComponent<Spine.Unity.BoneFollower>().SetBone("bone18");
			this.coin_boom_list = new List<UnityEngine.GameObject>();
			// The text left after removing a prefix from a child's name becomes the bone it
			// follows, e.g. "hit_bone10" follows "bone10". Checks run in order, so a name matching
			// "collider_lock_" is never tested for the later prefixes.
			for (int i = 0; i < this.fish.Transform.childCount; i++)
			{
				if (this.fish.Transform.GetChild(i).name.Contains("collider_lock_"))
				{
					string boneName = this.fish.Transform.GetChild(i).name.Replace("collider_lock_", "");
					this.fish.Transform.GetChild(i).GetComponent<Spine.Unity.BoneFollower>().SetBone(boneName);
				}
				//设置吸引子弹点
				else if (this.fish.Transform.GetChild(i).name.Contains("hit_"))
				{
					string boneName = this.fish.Transform.GetChild(i).name.Replace("hit_", "");
					this.fish.Transform.GetChild(i).GetComponent<Spine.Unity.BoneFollower>().SetBone(boneName);
				}
				else if (this.fish.Transform.GetChild(i).name.Contains("effect_"))
				{
					this.coin_boom_list.Add(this.fish.Transform.GetChild(i).gameObject);
					string boneName = this.fish.Transform.GetChild(i).name.Replace("effect_", "");
					this.fish.Transform.GetChild(i).GetComponent<Spine.Unity.BoneFollower>().SetBone(boneName);
				}
			}
		}

		#region Spine

		/// <summary>
		/// 清除动态运动的数据和coin_boom_list
		/// </summary>
		private void ResetFish()
		{
			this.CurrentIndex = 0;
			this.CurrentDelayTime = 0;
			this.SpineFishComponent?.InitSpine();
			for (int i = 0; i < this.coin_boom_list.Count; i++)
			{
				this.coin_boom_list[i].SetActive(false);
			}
		}

		/// <summary>
		/// 鱼的路线运动
		/// </summary>
		private void SpineRun()
		{
			this.lineConfig = Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(FishDragonLineConfig), this.fish.FishInfo.FishSwim.PathInfo.PathId) as FishDragonLineConfig;
			//修改Index 和 DelayTime
			if (this.fish.FishInfo.FishSwim.FishDelayTime < 0)
			{
				// A negative delay means the fish is already that many seconds into its path; at
				// 12 seconds per point, only the first four points (under 48 seconds) can be
				// joined. Example: -30 gives index 2 and 6 seconds into that point's clip; -48 or
				// less recycles the fish instead.
				if (this.fish.FishInfo.FishSwim.FishDelayTime > -(12 * 4))//只取4个点的时间
				{
					this.CurrentIndex = (int)((this.fish.FishInfo.FishSwim.FishDelayTime * -1) / 12);
					this.CurrentDelayTime = this.fish.FishInfo.FishSwim.FishDelayTime * -1 - this.CurrentIndex * 12;
				}
				else
				{
					this.fish.RecycleFish();
					return;
				}
			}
			// Depth from the fish data sets the z offset, 300 per depth unit.
			this.SpineFishComponent.SetInitPosition(new Vector3(0,0,this.fish.FishInfo.FishBase.depth*300));
			this.SpineFishComponent.SetAngle(this.lineConfig.Points[this.CurrentIndex]);
			this.SpineFishComponent.Play("swim", false, this.CurrentDelayTime);
			this.fish.EnableCollider(true);
			// The handle is kept so FireDragonDie can stop the path early.
			this.run = this.fish.StartCoroutine(this.StartRun());
		}

		IEnumerator StartRun()
		{
			// Each remaining point waits out the current segment, turns the fish and restarts the
			// clip. Only the first wait is shortened by the starting offset, e.g. 13 - 6 = 7
			// seconds; later waits are 13 seconds because CurrentDelayTime is cleared.
			for (int i = this.CurrentIndex + 1; i < this.lineConfig.Points.Length; i++)
			{
				yield return new WaitForSeconds(13 - this.CurrentDelayTime);
				this.CurrentDelayTime = 0;
				this.SpineFishComponent.SetAngle(this.lineConfig.Points[i]);
				this.SpineFishComponent.InitSpine();
				//这里吃掉一帧是为了，Spine动画的修正
				yield return null;
				this.SpineFishComponent.Play("swim", false, this.CurrentDelayTime);
			}
			// After the last point, one more segment plays before the fish is recycled; if the
			// start index was already the last point, this is the only wait.
			yield return new WaitForSeconds(13 - this.CurrentDelayTime);
			this.fish.RecycleFish();
		}
		#endregion

		#region 冰火
		/// <summary>
		/// 冰火死亡
		/// </summary>
		public void FireDragonDie(EPlayerPosition pos, M2C_FishDie info)
		{
			this.pos = pos;
			this.info = info;
			this.Items = info.Items;
			this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
			this.fish.Stop();
			// Stopping the path coroutine and pausing Spine freezes the fish where it died;
			// Fish.StopCoroutine ignores a null handle.
			this.fish.StopCoroutine(this.run);
			this.SpineFishComponent.Pause();
			this.fish.StartCoroutine(this.Play());
		}

		IEnumerator PlayScale()
		{
			// 22 cycles of two 0.0333-second waits, about 1.47 seconds of alternating full and
			// 98.5% scale.
			for (int i = 0; i < 22; i++)
			{
				this.fish.Transform.localScale = Vector3.one;
				yield return new WaitForSeconds(0.0333f);
				this.fish.Transform.localScale = Vector3.one * 0.985f;
				yield return new WaitForSeconds(0.0333f);
			}
		}
		
		IEnumerator Play()
		{
			Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);
			MusicSoundComponent.Instance.PlaySound("sound_dragon_die");
			this.fish.StartCoroutine(this.PlayScale());
			yield return new WaitForSeconds(1f);
			MusicSoundComponent.Instance.PlaySound("sound_boss_boom");
			for (int i = 0; i < this.coin_boom_list.Count; i++)
			{
				this.coin_boom_list[i].SetActive(true);
			}
			yield return new WaitForSeconds(0.5f);
			// The pulse coroutine ends on its 98.5% step, so scale is set back to one here.
			this.fish.Transform.localScale = Vector3.one;
			//隐藏鱼
			this.SpineFishComponent.HideFish();
			// When the death data has wild fishes, the follow-up animation gets the whole message;
			// otherwise the killer's player shows the boss wheel with the summed gold.
			if (this.info.Dragon.WildFishes.count > 0)
			{
				Game.Scene.GetComponent<InGameFireDragon_BridComponent>().StartPlay(this.pos, this.info);
			}
			else
			{
				this.player.GetComponent<FishAwardComponent>().PlayBossZhuanPan(info.SumGold, EDie_FishType.Fire_Dragon, this.info.AwardNoticeId, info.PlayerId);
			}
			if (this.Items.Count > 0)
			{
				// Dropped items start from the center bone's position converted through
				// FishComponent.GetCenterPos.
				Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(this.GetParent<Fish>().TransformPosForPool(center.transform.position), this.pos, this.Items);
			}
			yield return new WaitForSeconds(1f);
			// One more second passes after the hand-offs start, then the fish goes back through
			// Fish.RecycleFish.
			this.fish.RecycleFish();
		}
		#endregion
	}
}
