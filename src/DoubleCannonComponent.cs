/*
 * Runs one player's twin-barrel lock-on cannon. Awake caches transforms, the sight and the parent
 * UserCanonComponent. SetCannonState shows the cannon only in DoubleCannonLock mode. StartLock
 * picks a target and snapshots the fire origin. Each frame, Update counts the fire timer down,
 * checks that the target is still lockable and moves the sight onto it. UpdateUI is throttled and
 * aims the barrel; for the local player it tops up the cannon rate and fires a bullet pair every
 * 0.15 s. Fire sends both pooled bullets at the FishLockComponent's locked fish and charges double
 * the cannon score. PlayFireAnimation adds recoil and a muzzle flash.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
	public class DoubleCannonComponent : Component
	{
		private Transform trans;
		private GameObject FrontSight_Obj;
		private Vector3 startPos;

		private Player player;
		private Fish target;
		private Fish old_target;
		private float fireFrequency;
		/// <summary>
		/// timer counts down from fireFrequency; a value under 0.01 means the cannon is ready to
		/// fire.
		/// </summary>
		private float timer;
		private FishPrefabManagerComponent fishPrefabManager;
		private UISprite paoFireSprite;
		
		private Transform pao_trans;
		private Transform fireStart;
		private Transform fireStart_1;
		private Spine.Unity.SkeletonAnimation FrontSight;
		private bool IsSelf;

		private UserCanonComponent UserCanon;
		
		private bool IsNeedInvert;

//FishMove_HW==============
		private CoroutineManager coroutineManager;

		private Transform cannon;

		private Tweener tweenAnimation;

		private Tweener tweenAnimation_fire_alpha;
//========================


		public void Awake(GameObject gameObject,GameObject frontSight_Obj)
		{
			// Every later method uses the fields set here, so Awake must run before SetCannonState
			// or Update.
			this.GameObject = gameObject;
			GameObject.AddComponent<ComponentView>().Component=this;
			trans = GameObject.transform;
			this.FrontSight_Obj = frontSight_Obj;

			fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();

			UserCanon = GetParent<UserCanonComponent>();

			this.player = UserCanon.player;

			IsSelf = !this.player.InfoInGameUser.IsOtherPlayer;

			//FishMove_HW
			//=======
			coroutineManager = GameObject.AddComponent<CoroutineManager>();
			paoFireSprite = trans.Find("cannon_tmp/fire").GetComponent<UISprite>();
			cannon = trans.Find("cannon_tmp");
			//=======

			pao_trans = trans.Find("cannon_tmp/cannon");
			fireStart = trans.Find("fire_start");
			fireStart_1 = trans.Find("fire_start_2");
			FrontSight = FrontSight_Obj.transform.Find("spine_anim").GetComponent<Spine.Unity.SkeletonAnimation>();
			
			IsNeedInvert = GetParent<UserCanonComponent>().playerPos == EPlayerPosition.left_up || GetParent<UserCanonComponent>().playerPos == EPlayerPosition.right_up;
		}

		public void SetCannonState()
		{
			// The cannon is visible only in DoubleCannonLock mode outside special cannon state.
			// timer starts full, so the first shot waits 0.15 s.
			GameObject.SetActive(this.player.InfoInGameUser.LockMode == ELockMode.DoubleCannonLock && !this.player.InfoInGameUser.IsSpecialCannonState);
			this.FrontSight_Obj.gameObject.SetActive(false);
			this.paoFireSprite.alpha = 0;
			
			//FishMove_HW
			timer = fireFrequency = 0.15f;
		}

		public void StartLock(Fish target)
		{
			// Locking the same fish again is ignored, so the sight animation does not restart.
			if (this.target != target)
			{
				this.target = target;

				// The fire origin is captured once per lock. Range checks and aiming measure from
				// this snapshot, not from the cannon's live position.
				this.startPos = UserCanon.FirePos;

				player.InfoInGameUser.LockFishInstanceId = target.Id;

				if (IsSelf)
				{
					PlayFrontSight();
				}
			}
		}

		private void PlayFrontSight()
		{
			FrontSight_Obj.gameObject.SetActive(true);
			FrontSight.Initialize(true);
			FrontSight.gameObject.SetActive(true);
			FrontSight.AnimationState.SetAnimation(0, "animation2", true);
		}

		public void CloseLock()
		{
			this.GameObject.SetActive(false);

			this.target = null;
			
			FrontSight_Obj.gameObject.SetActive(false);
		}

		public void Update()
		{
			if (!this.GameObject.activeSelf)
			{
				return;
			}
			
			// The countdown stops once it reaches 0.01. UpdateUI refills it after each shot.
			if (timer > 0.01f)
			{
				timer -= Time.deltaTime;
			}

			if (this.target == null)
			{
				return;
			}
			
			if (target.IsCanLock(startPos))
			{
				LockDir_Info info = Update_FrontStar();
				
				// The UI refreshes every third frame, or on any frame when the timer has run out.
				// With timer 0.005 on frame 100, it refreshes even though 100 % 3 is 1.
				if (Time.frameCount % 3 == 0 || timer < 0.01f)
					UpdateUI(info);
			}
			else
			{
				// A target that can no longer be locked is dropped, but the cannon stays active
				// for the next StartLock.
				this.FrontSight_Obj.gameObject.SetActive(false);
				this.target = null;
			}
		}

		private LockDir_Info Update_FrontStar()
		{
			Vector3 fishPos = target.LockPosition;
			fishPos.z = 0;
			Vector3 dir = fishPos - startPos;

			dir.z = 0;
			// The distance is truncated to whole units. Beyond Diagonal the direction becomes zero
			// and the sight is hidden. Within range, only the local player sees the sight placed
			// on the fish.
			int len = (int)dir.magnitude;
			dir = dir.normalized;
			
			if (len > fishPrefabManager.Diagonal)
			{
				FrontSight_Obj.SetActive(false);
				dir = Vector3.zero;
			}
			else
			{
				if (IsSelf)
				{
					FrontSight_Obj.SetActive(true);
					FrontSight.transform.position = fishPos;
					FrontSight.gameObject.SetActive(true);
				}
			}
			
			return new LockDir_Info() {Length = len, Direction = dir};
		}

		//计算方向结束
		private void UpdateUI(LockDir_Info info)
		{
			// The barrel is aimed only within range. Out of range the target is cleared and
			// nothing fires.
			if (info.Length <= fishPrefabManager.Diagonal)
			{
				UpdatePaoDirAndFire(info.Direction);
			}
			
			if (info.Length > fishPrefabManager.Diagonal)
			{
				target = null;
				return;
			}

			// Other players pass straight through but only reset the timer. Bullets are fired only
			// on the local player's tick.
			if (player.InfoInGameUser.IsOtherPlayer || IsCanFire_Self())
			{
				if (IsSelf)
				{
					if (timer<0.01f)
					{
						// UpdateLock may switch the cannon rate before the affordability check
						// just below.
						UpdateLock();
						timer = fireFrequency;
						if (player.InfoInGameUser.IsCanFire(2))
						{
							Fire();
							// After each shot, the target's instance id is passed to LockSkillFish
							// with 3.
							FishHelper.LockSkillFish(target.FishInfo.FishInstanceID, 3);
						}
					}
				}
				else
				{
					if (timer < 0.01f)
					{
						timer = fireFrequency;
					}
				}
			}
		}

		private bool IsCanFire_Self()
		{
			if (IsSelf && player.IsCanFire && target.IsCanLock(startPos))
			{
				// Firing needs auto-fire on, or the left mouse button pressed or held while the
				// input mask is off.
				if (player.InfoInGameUser.IsAutoFireOpen || ((Input.GetMouseButtonDown(0) || Input.GetMouseButton(0)) && !Game.Scene.GetComponent<FishInputComponent>().Mask))
				{
					return true;
				}
			}

			return false;
		}

		private void UpdateLock()
		{
			// If the player can already fire at 2, nothing changes. Otherwise the rate is lowered
			// if allowed; if not, the no-money path runs and auto skills stop.
			if (player.InfoInGameUser.IsCanFire(2))
			{
				return;
			}

			if (player.InfoInGameUser.IsCanSwitchCannon(2))
			{
				player.AutoChangeCannonRate(2);
			}
			else
			{
				MusicSoundComponent.Instance.PlaySound("sound_no_money");

				if (FishHelper.IsShowShop)
				{
					Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
				}

				Game.Scene.GetComponent<InGameToolComponent>()?.GetComponent<Lw_UserSkillComponent>().StopAuto();
			}
		}

		//============================================================
		private void UpdatePaoDirAndFire(Vector3 dir)
		{
			dir.z = 0;
			// The y sign is forced so a normal seat always aims upward (y at least 0.01) and an
			// opposite seat aims downward. A normal seat's (1,-0.2) becomes (1,0.01).
			if (UserCanon.isSelfOpposite)
			{
				if (dir.y >= 0)
				{
					dir.y = -0.01f;
				}
			}
			else
			{
				if (dir.y <= 0)
				{
					dir.y = 0.01f;
				}
			}
			// CannonDir keeps the clamped direction before normalizing.
			player.CannonDir = dir;
			dir = dir.normalized;

			if (UserCanon.isSelfOpposite)
			{
				UserCanon.paoAxis.localEulerAngles = Vector3.forward * (90-Vector3.Angle(Vector3.right, dir));
			}
			else
			{
				// Straight up (0,1) is 90 degrees from left, so z is 0. (1,0.01) is about 179.4
				// degrees from left, so z is about -89.4.
				UserCanon.paoAxis.eulerAngles = Vector3.forward * (90-Vector3.Angle(Vector3.left, dir));
			}
		}

		public void OtherPlayerFireUpdatePaoDir()
		{
			FishLockComponent lockComponent=player.GetComponent<FishLockComponent>();
			
			if (lockComponent.LockedFish!=null)
			{
				// Aims from the startPos snapshot toward the FishLockComponent's locked fish, not
				// toward this.target.
				Vector3 fishPos = lockComponent.LockedFish.LockPosition;
				fishPos.z = 0;
				Vector3 dir = fishPos - startPos;

				dir.z = 0;
				dir = dir.normalized;
				
				UpdatePaoDirAndFire(dir);
			}
		}

		//============================================================
		//FishMove_HW
		//============================================================

		
		public void Fire()
		{
			FishLockComponent lockComponent=player.GetComponent<FishLockComponent>();
			
			Double_Bullet leftDouble_bullet = Game.Scene.GetComponent<BulletComponent>().GetDoubleBullet(EDouble_BulletType.Bullet_Left);
			Double_Bullet rightDouble_bullet = Game.Scene.GetComponent<BulletComponent>().GetDoubleBullet(EDouble_BulletType.Bullet_Right);

			// Both barrels fire together or not at all.
			if(leftDouble_bullet==null || rightDouble_bullet == null)
			{
				return;
			}

			// Both muzzle points are converted to bullet space and flattened to z 0, matching
			// LastPos below.
			Vector3 fireStartPos = fishPrefabManager.ConvertBulletLocalPos(fireStart.position);
			Vector3 fireStartPos_1 = fishPrefabManager.ConvertBulletLocalPos(fireStart_1.position);

			fireStartPos.z = fireStartPos_1.z = 0f;

			InfoDoubeBulletMove info = new InfoDoubeBulletMove
			{
				StartPlayerPos = player.PlayerPosition,
				StartLocalPos = fireStartPos,
				Speed = UserCanon.bulletSpeed + 300,
				IsOtherPlayer=player.InfoInGameUser.IsOtherPlayer,
				pb= player.InfoInGameUser.CurCannonScore
			};
			
			InfoDoubeBulletMove info_1 = new InfoDoubeBulletMove
			{
				StartPlayerPos = player.PlayerPosition,
				StartLocalPos = fireStartPos_1,
				Speed = UserCanon.bulletSpeed + 300,
				IsOtherPlayer=player.InfoInGameUser.IsOtherPlayer,
				pb= player.InfoInGameUser.CurCannonScore
			};
			// Bullets fly only at a hittable locked fish. Otherwise both are returned to the pool
			// unfired.
			if(lockComponent.LockedFish!=null && lockComponent.LockedFish.IsCanHit)
			{
				info.Target = lockComponent.LockedFish;
				info_1.Target = lockComponent.LockedFish;
				info.LastPos = lockComponent.LockedFish.LockPosition;
				info.LastPos = new Vector3(info.LastPos.x, info.LastPos.y, 0f);

				info_1.LastPos = lockComponent.LockedFish.LockPosition;
				info_1.LastPos = new Vector3(info_1.LastPos.x, info_1.LastPos.y, 0f);

				leftDouble_bullet.Play(info,UserCanon.paoAxis.eulerAngles);
				rightDouble_bullet.Play(info_1,UserCanon.paoAxis.eulerAngles);

//FishMove_HW==========
				PlayFireAnimation();
//======================
				if (IsSelf)
				{
					MusicSoundComponent.Instance.PlaySound("sound_double_cannon_fire");
					// The charge is twice the cannon score, one per bullet, cast to long.
					player.Fire((long)(player.InfoInGameUser.CurCannonScore*2));
					Game.EventSystem.Run("HideGameOutTimeQuit");
				}
			}
			else
			{
				leftDouble_bullet.RecycleBullet();
				rightDouble_bullet.RecycleBullet();
			}
		}
		
		//============================ FishMove_HW =================================


		public void PlayFireAnimation()
		{
			// Killing the earlier tweens lets rapid shots restart the animation instead of
			// stacking.
			this.tweenAnimation?.Kill();

			tweenAnimation_fire_alpha?.Kill();
			
			const int move_y = -20;
			
			paoFireSprite.alpha = 1;
			cannon.localPosition = new Vector3(0, 80, 0);
			
			if (this.GameObject.activeSelf)
			{
				// Recoil moves y from 80 to 60 and back, two 0.06 s loops with yoyo.
				tweenAnimation = cannon.DOLocalMoveY(80 + move_y, 0.06f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.OutQuart);

				coroutineManager.StartCoroutine(PlayFire());
			}

		}
		
		/// <summary>
		/// Plays the same recoil without the flash, and does not check whether the cannon is
		/// active.
		/// </summary>
		public void PlayPaoAnim()
		{
			this.tweenAnimation?.Kill();
			
			const int move_y = -20;

			cannon.localPosition = new Vector3(0, 80, 0);
			
			tweenAnimation = cannon.DOLocalMoveY(80 + move_y, 0.06f).SetLoops(2, LoopType.Yoyo).SetEase(Ease.OutQuart);
		}
		
		private IEnumerator PlayFire()
		{
			// The flash stays fully visible for 0.03 s, then fades to 0 over 0.06 s.
			yield return new WaitForSeconds(0.03f);
			
			tweenAnimation_fire_alpha = DOTween.To(() => paoFireSprite.alpha, alpha => {paoFireSprite.alpha = alpha;},
				0, 0.06f).SetEase(Ease.Linear);
		}
		//============================ FishMove_HW =================================
	}
}
