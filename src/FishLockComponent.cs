/*
 * Lock-on skill for a player's cannon. For the local player, OpenLockFish with a fish id and type
 * disables normal firing and sends a lock request. It then polls every 0.1 s for a lockable fish
 * of that id and type, showing the front sight on it and sending its instance id. CloseLockFish
 * sends a zero request and restores firing. When a lock message arrives from the network, the
 * overload taking an instance id polls until that instance is active and lockable. StartLockFishAi
 * walks a priority list every 500 ms. Both paths share one coroutine handle and stop the previous
 * poll.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishLockComponentAwakeSystem : AwakeSystem<FishLockComponent>
	{
		public override void Awake(FishLockComponent self)
		{
			self.Awake();
		}
	}

	[ObjectSystem]
	public class FishLockComponentUpdateSystem : UpdateSystem<FishLockComponent>
	{
		public override void Update(FishLockComponent self)
		{
			self.Update();
		}
	}

	#region 锁定技能组件(备用技能)

	// 有鱼自动瞄准，没有自动发射
	public class FishLockComponent : Entity
	{
		private WaitForSeconds searchForSeconds;

		private Coroutine searchFishCortinue;
		private CoroutineManager coroutineManager;


		// 是否可以锁定鱼的
		public bool can_lock_fish;
		// 锁定的鱼
		public Fish LockedFish { get; set; }

		private CannonShow cannonShow;
		private FrontSightComponent frontSightComponent;
		private UserCanonComponent userCanon;

		/// <summary>
		/// The id and type being hunted, kept for the polling coroutine.
		/// </summary>
		private int fishId = 0;
		private EFishArrayType fishArrayType = EFishArrayType.none;

		public void Awake()
		{
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			searchForSeconds = new WaitForSeconds(0.1f);

			cannonShow = this.GetParent<Player>().CannonShow;
			userCanon = cannonShow.GetComponent<UserCanonComponent>();
			frontSightComponent = cannonShow.GetComponent<FrontSightComponent>();
		}

		// 收到锁定技能后
		public void UseLockSkill(int fishId, int fishArrayType)
		{
			// Stores the target on InfoInGameUser, then switches the skill UI and cannon from its
			// IsLockSkillOpen flag.
			InfoInGameUser info = this.GetParent<Player>().InfoInGameUser;
			info.LockFishId = fishId;
			info.LockFishArrayType = fishArrayType;
			UseLockSkill(info.IsLockSkillOpen);
		}

		public void Update()
		{
			if (this.GetParent<Player>().InfoInGameUser.IsLockSkillOpen)
			{
				// The front sight is updated only while the lock skill flag is on.
				frontSightComponent.Update();
			}
		}


		public void OpenLockFish(int fishId, EFishArrayType fishArrayType = EFishArrayType.none)
		{
			// Clears the previous sight and target so the search starts fresh.
			StopLockSkill();
			this.LockedFish = null;
			UseLockSkill(fishId, (int)fishArrayType);
			Game.Scene.GetComponent<FishInputComponent>().SetFishInputEnabled(false); //禁止进入正常射击逻辑
			can_lock_fish = true;
			this.fishId = fishId;
			this.fishArrayType = fishArrayType;
			// The first call starts polling and sends a request without an instance id. Later
			// calls search once at once and send a plain request only if that search did not lock
			// a fish, since a successful search sends its own request with the instance id.
			if (this.searchFishCortinue == null)
			{
				this.searchFishCortinue = coroutineManager.StartCoroutine(SearchLockFish());
				RequestLockFish(fishId, (int)fishArrayType);
			}
			else
			{
				if (_SearchLockFish())
				{
					RequestLockFish(fishId, (int)fishArrayType);
				}
			}
		}

		// 发送消息请求锁定鱼
		private void RequestLockFish(int fishId, int fishArrayType, long fishInstanceId = 0)
		{
			SessionComponent.Instance.Session.Send(new C2M_Fish_Lock()
															{ NLockFishId = fishId, NLockFishType = fishArrayType,NLockInsFishID = fishInstanceId });
		}

		//搜索已经锁定的鱼
		bool _SearchLockFish()
		{
			if (can_lock_fish)// 自己开启锁定功能
			{
				// Searches again only when there is no target or the current one can no longer be
				// locked from the fire position.
				if (this.LockedFish == null || !LockedFish.IsCanLock(userCanon.FirePos))
				{
					Fish fish = Game.Scene.GetComponent<FishComponent>().GetLockFish(fishId, fishArrayType);
					if (fish != null && fish.IsCanLock(userCanon.FirePos))
					{
						LockFish(fish);
						RequestLockFish(fishId, (int)fishArrayType,fish.FishInfo.FishInstanceID);
						// Returning false tells OpenLockFish that a request was already sent.
						return false;
					}
					else
					{
						this.LockedFish = null;
					}
				}
			}
			// Returns true both when the current lock still holds and when nothing lockable was
			// found.
			return true;
		}
		private IEnumerator SearchLockFish()
		{
			while (true)
			{
				_SearchLockFish();
				yield return searchForSeconds;
			}
		}

		public void CloseLockFish()
		{
			RequestLockFish(0, 0);
			if (this.searchFishCortinue != null)
			{
				coroutineManager.StopCoroutine(this.searchFishCortinue);
				this.searchFishCortinue = null;
			}
			// Cleared before LockFish(null) so that call takes the branch that only drops the
			// target rather than starting the sight on null.
			can_lock_fish = false;
			LockFish(null); //取消锁定
			RetouchFire(); //恢复发射
			UseLockSkill(0, 0);
		}

		public void LockFish(Fish fish)
		{
			// When locking is off, the target is cleared and no sight is started.
			if (can_lock_fish)
			{
				LockedFish = fish;
				StartLockSkill(fish);
			}
			else
			{
				LockedFish = null;
			}
		}

		private void RetouchFire()
		{
			Game.Scene.GetComponent<FishInputComponent>().SetFishInputEnabled(true); //重新开启正常射击
			this.StopLockSkill();
		}

		private void StartLockSkill(Fish target)
		{
			cannonShow.GetComponent<FrontSightComponent>().StartStar(target);
		}

		public void StopLockSkill()
		{
			cannonShow.GetComponent<FrontSightComponent>().CloseLock();
		}

		// 联网收到发射锁定鱼的请求时
		public void OpenLockFish(long fishInstanceId, int fishId, int fishArrayType)
		{
			// Stops any previous poll, including a local search started by the other overload.
			if (this.searchFishCortinue != null)
			{
				coroutineManager.StopCoroutine(this.searchFishCortinue);
				this.searchFishCortinue = null;
			}

			InfoInGameUser info = this.GetParent<Player>().InfoInGameUser;
			info.LockFishId = fishId;
			info.LockFishArrayType = fishArrayType;
			UseLockSkill(info.IsLockSkillOpen);

			if (info.IsLockSkillOpen)
			{
				// With instance id 0 no poll starts.
				if (fishInstanceId != 0)
				{
					this.searchFishCortinue = coroutineManager.StartCoroutine(SearchLockFishInstanceId(fishInstanceId));
				}
			}
			else
			{
				StopLockSkill();
				this.LockedFish = null;
			}
		}

		private IEnumerator SearchLockFishInstanceId(long fishInstanceId)
		{
			while (true)
			{
				// The loop ends only on a successful lock or when the coroutine is stopped.
				this.LockedFish = Game.Scene.GetComponent<FishComponent>().GetActiveFish(fishInstanceId);
				if (this.LockedFish != null && LockedFish.IsCanLock(userCanon.FirePos))
				{
					StartLockSkill(this.LockedFish);
					break;
				}
				yield return searchForSeconds;
			}
		}

		public void UseLockSkill(bool isLockOpen)
		{
			cannonShow.GetComponent<UserSkillComponent>().UseLockSkill(isLockOpen);
			SwitchCannonLock();
		}

		private void SwitchCannonLock()
		{
			cannonShow.GetComponent<UserCanonComponent>().SwitchCannonLockSkill();
		}

		public void StopAi()
		{
			cannonShow.GetComponent<UserSkillComponent>()?.StopAi();
		}

		public async ETVoid StartLockFishAi(List<LockFish> list, int count, CancellationToken tokenSource)
		{
			// These locals shadow the fields and track the target this loop last switched to.
			int fishId = 0;
			EFishArrayType fishArrayType = EFishArrayType.none;

			bool bTrue = true;
			// Cancellation clears the loop flag and stops the AI; the loop exits after its current
			// 500 ms wait.
			tokenSource.Register(() =>
			{
				bTrue = false;
				StopAi();
			});
			while (bTrue)
			{
				// Walks the list in priority order and takes the first fish present. If that fish
				// is already the target nothing changes. For example, with list [A, B] and only B
				// present, the loop locks B; once A appears, it switches to A.
				for (int i = 0; i < count; i++)
				{
					if (Game.Scene.GetComponent<FishComponent>().IsHaveLockFish(list[i].fishId, list[i].fishArrayType))
					{
						if (fishId == list[i].fishId && fishArrayType == list[i].fishArrayType)
						{
							break;
						}
						else
						{
							OpenLockFish(list[i].fishId, list[i].fishArrayType);
							fishId = list[i].fishId;
							fishArrayType = list[i].fishArrayType;
							break;
						}
					}
				}
				// If no listed fish has been targeted yet, it falls back to list[0] so the lock
				// starts anyway. This needs a non-empty list and count no larger than list.Count.
				if (fishId == 0 && fishArrayType == EFishArrayType.none)
				{
					OpenLockFish(list[0].fishId, list[0].fishArrayType);
					fishId = list[0].fishId;
					fishArrayType = list[0].fishArrayType;
				}
				await TimerComponent.Instance.WaitAsync(500);
			}

		}

		public override void Dispose()
		{
			if (IsDisposed) return;
			base.Dispose();
			coroutineManager.StopAllCoroutines();
		}
	}

	#endregion
}
