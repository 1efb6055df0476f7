/*
 * Drives the lightning-lock cannon for one seat: Awake wires the beam, base, sight and rate label
 * and reads the seat from the parent UserCanonComponent, StartLock picks a fish, and Update does
 * the per-frame work. Each frame with a lockable target, Update_FrontStar turns the fish's lock
 * position into a local length and direction, aims the beam and sight, and UpdateUI then stretches
 * the beam and fires. The shared timer is counted down in Update and reset to fireFrequency after
 * each hit. RefreshLockState(0) hides the beam and clears the fish lock flag; a nonzero length
 * shows the beam.
 */
using ETModel;
using UnityEngine;
using Spine.Unity;

namespace ETHotfix
{
	public class LightningCannonComponent : Component
	{
		private Transform trans;
		private GameObject lightning_bottom_Obj;
		private Transform cannon_tmp;
		private GameObject lightning_Obj;
		private UISprite lightning_Sprite;
		private Fish target;
		private Vector3 startPos;
		private Player player;
		private float fireFrequency;
		private float timer;
		private FishPrefabManagerComponent fishPrefabManager;
		private UILabel lightning_CannonRate;
		private GameObject lightning_Cannon;
		private Fish old_target;

		private GameObject Lightning_Lock;
		private Transform Lightning_Lock_top;
		private SkeletonAnimation FrontSight;
		private bool IsNeedInvert;
		private GameObject LaserObj;
		private LineRenderer Laser;
		private ParticleSystem[] Effects;
		private ParticleSystem[] Hit;
		public GameObject HitEffect;
		private int offset;
		private long oldTargetId;

		/// <summary>
		/// Texture tiling for the laser material: LightningPlay recomputes slots 0 and 2 from the
		/// beam length, while slots 1 and 3 stay at 1.
		/// </summary>
		private Vector4 Length = new Vector4(1f, 1f, 1f, 1f);

		private Vector3 direction;
		private Quaternion rotation;

		/// <summary>
		/// Must run as a child of UserCanonComponent, since it reads the parent's GameObject, seat
		/// position and player.
		/// </summary>
		public void Awake(GameObject gameObject, GameObject lightning_lock)
		{
			this.GameObject = gameObject;
			this.Lightning_Lock = lightning_lock;
			this.GameObject.AddComponent<ComponentView>().Component = this;
			this.trans = this.GameObject.transform;

			lightning_bottom_Obj = trans.Find("lightning_bottom").gameObject;
			lightning_Obj = trans.Find("lighting_Obj").gameObject;
			lightning_Sprite = lightning_Obj.transform.Find("lightning").GetComponent<UISprite>();
			cannon_tmp = trans.Find("cannon_tmp");
			Lightning_Lock_top = Lightning_Lock.transform.Find("lightning_top");
			FrontSight = Lightning_Lock.transform.Find("spine_anim").GetComponent<SkeletonAnimation>();
			// The beam draws one step above FrontStar, the lock object two steps above, and the
			// sight mesh at FrontStar itself.
			lightning_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.FrontStar + 1;
			Lightning_Lock.GetComponent<UIPanel>().sortingOrder = FishSortOrder.FrontStar + 2;

			fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
			FrontSight.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.FrontStar;
			// Outside "Fish_Hw_Game" the beam is shortened by 35 units and the rate label is
			// looked up. In that scene the offset is 50 and lightning_Cannon stays null, so
			// SetCannonRate and SetCannonActive do nothing.
			if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Fish_Hw_Game")
			{
				offset = 35;
				if (GetParent<UserCanonComponent>().GameObject.transform.Find("lightning_cannon") != null)
				{
					lightning_Cannon = GetParent<UserCanonComponent>().GameObject.transform.Find("lightning_cannon").gameObject;
					lightning_CannonRate = lightning_Cannon.transform.Find("pao_bei").GetComponent<UILabel>();
					if (ETHotfix.Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
					{
						if (GetParent<UserCanonComponent>().playerPos == 0 ||
						    GetParent<UserCanonComponent>().playerPos == EPlayerPosition.right_bottom)
						{
							lightning_CannonRate.transform.localPosition = new Vector3(-213, -350, 0);
							lightning_CannonRate.transform.localEulerAngles = Vector3.forward * 180;
						}
						else
						{
							lightning_CannonRate.transform.localPosition = new Vector3(-213, -361, 0);
							lightning_CannonRate.transform.localEulerAngles = Vector3.zero;
						}
					}
				}
			}

			else
			{
				offset = 50;
			}

			player = GetParent<UserCanonComponent>().player;
			Lightning_Lock.SetActive(false);
			// Top seats flip the aim vector in Update_FrontStar and get an extra 180 degrees in
			// UpdateDir.
			IsNeedInvert = GetParent<UserCanonComponent>().playerPos == EPlayerPosition.left_up ||
			               GetParent<UserCanonComponent>().playerPos == EPlayerPosition.right_up;
			// The timer starts full, so the first hit waits about 0.2 seconds of Update countdown.
			timer = fireFrequency = 0.2f;
		}

		/// <summary>
		/// Builds a look rotation from the x/y part of the direction only. Lerp with t = 1 returns
		/// that rotation unchanged.
		/// </summary>
		public void RotateToMouseDirection(GameObject obj, Vector3 destination)
		{
			direction = destination - obj.transform.position;
			rotation = Quaternion.LookRotation(new Vector3(direction.x, direction.y));
			obj.transform.localRotation = Quaternion.Lerp(obj.transform.rotation, rotation, 1);
		}


		/// <summary>
		/// Does nothing until LaserObj is set, and then needs a non-null target. Length is updated
		/// after it is pushed to the material, so it takes effect on the next call. Example: a
		/// distance of 10 gives Length[0] = 2.5 and Length[2] = 3.
		/// </summary>
		public void LightningPlay()
		{
			if (LaserObj != null)
			{
				var target = new Vector3(this.target.LockPosition.x, this.target.LockPosition.y);
				RotateToMouseDirection(LaserObj,target);
				Laser.material.SetTextureScale("_MainTex", new Vector2(Length[0], Length[1]));
				Laser.material.SetTextureScale("_Noise", new Vector2(Length[2], Length[3]));
				Laser.SetPosition(0, lightning_Sprite.transform.position);
				Laser.SetPosition(1, target);
				HitEffect.transform.position = target;
				foreach (var item in Effects)
				{
					if (item.isPlaying == false)
					{
						item.Play();
					}
				}

				Length[0] = 0.25f * Vector3.Distance(lightning_Sprite.transform.position, target);
				Length[2] = 0.3f * Vector3.Distance(lightning_Sprite.transform.position, target);
				if (Laser.enabled == false)
				{
					Laser.enabled = true;
				}
			}
		}


		/// <summary>
		/// Sets the rate label and resets the lock visuals first. In special cannon state it
		/// returns before the lightning cannon object is shown or hidden.
		/// </summary>
		public void SetCannonState()
		{
			SetCannonRate(player.InfoInGameUser.CurCannonScore);
			SetLockSkill();
			if (player.InfoInGameUser.IsSpecialCannonState)
			{
				return;
			}

			if (player.InfoInGameUser.LockMode == ELockMode.LightningLock)
			{
				if (!player.InfoInGameUser.IsOtherPlayer)
				{
					MusicSoundComponent.Instance.PlaySound("sound_lw_swtich_lightningCannon");
				}
				SetCannonActive(true);
			}
			else
			{
				SetCannonActive(false);
			}
		}

		public void SetCannonRate(int cannonScore)
		{
			if (lightning_CannonRate != null)
			{
				lightning_CannonRate.text = cannonScore.ToAbbreviationNumber();
			}
		}


		public void SetCannonActive(bool isActive)
		{
			if (lightning_Cannon != null)
			{
				lightning_Cannon.SetActive(isActive);
			}
		}


		/// <summary>
		/// The component's own GameObject stays active only in LightningLock mode outside special
		/// state; Update returns early while it is inactive.
		/// </summary>
		public void SetLockSkill()
		{
			GameObject.SetActive(player.InfoInGameUser.LockMode == ELockMode.LightningLock && this.player.InfoInGameUser.IsSpecialCannonState==false);
			RefreshLockState(0);
			Lightning_Lock.SetActive(false);
		}

		/// <summary>
		/// Calling again with the same fish does nothing. startPos is saved as the beam origin that
		/// Update_FrontStar measures from.
		/// </summary>
		public void StartLock(Fish target)
		{
			if (this.target != target)
			{
				this.target = target;
				startPos = lightning_Obj.transform.localPosition;
				player.InfoInGameUser.LockFishInstanceId = target.Id;
				if (player.InfoInGameUser.IsOtherPlayer == false)
				{
					MusicSoundComponent.Instance.StopLoopSound("sound_lw_lightningCannon");
				}

				PlayFrontSightAnim();
			}
		}

		private void PlayFrontSightAnim()
		{
			Lightning_Lock.SetActive(true);
			FrontSight.Initialize(true);
			FrontSight.AnimationState.SetAnimation(0, "animation2", true);
		}



		public void CloseLock()
		{
			target = null;
			RefreshLockState(0);
			Lightning_Lock.SetActive(false);
		}

		/// <summary>
		/// length is the cannon-local distance to the fish. Example with offset 35: 600 becomes
		/// 565, which is under 800, so height is 800 and fillAmount is (565 - 50) / 800 ≈ 0.64.
		/// 1000 becomes 965, so height is 965 and fill is 1. Any result of 50 or less gives fill 0.
		/// </summary>
		private void RefreshLockState(int length)
		{
			if (length != 0)
			{
				length -= offset;
				if (length < 800)
				{
					lightning_Sprite.height = 800;
					if (length - 50 > 0)
					{
						lightning_Sprite.fillAmount = (length - 50) / 800f;
					}
					else
					{
						lightning_Sprite.fillAmount = 0;
					}
				}
				else
				{
					lightning_Sprite.height = length;
					lightning_Sprite.fillAmount = 1;
				}

				lightning_Obj.SetActive(true);
				Lightning_Lock_top.gameObject.SetActive(true);
				lightning_bottom_Obj.SetActive(true);
				return;
			}
			if (player.InfoInGameUser.IsOtherPlayer == false)
			{
				MusicSoundComponent.Instance.StopLoopSound("sound_lw_lightningCannon");
			}

			lightning_Sprite.height = length;
			lightning_bottom_Obj.SetActive(false);
			Lightning_Lock_top.gameObject.SetActive(false);
			lightning_Obj.SetActive(false);
			// old_target marks that LockSkillFish was sent for a fish. Clearing it lets UpdateUI
			// send it again for the next fish.
			if (old_target != null)
			{
				FishHelper.LockSkillFish(0, 2);
				old_target = null;
			}
		}


		/// <summary>
		/// Drops z and truncates the length to an int. Past fishPrefabManager.Diagonal it returns a
		/// zero direction and hides the beam. Otherwise it aims and places the sight and the top
		/// piece on the fish in lock-object space; the sight is shown only for the local player.
		/// </summary>
		LockDir_Info Update_FrontStar()
		{
			var lightningTarget_Vec_raw = trans.InverseTransformPoint(target.LockPosition);
			var lightningTarget_Vec = lightningTarget_Vec_raw - startPos;
			lightningTarget_Vec.z = 0f;
			int lightningTarget_Length = (int) lightningTarget_Vec.magnitude;
			lightningTarget_Vec = lightningTarget_Vec.normalized;
			if (IsNeedInvert)
			{
				lightningTarget_Vec *= -1;
			}

			if (lightningTarget_Length > fishPrefabManager.Diagonal)
			{
				FrontSight.gameObject.SetActive(false);
				lightningTarget_Vec = Vector3.zero;
				RefreshLockState(0);
			}
			else
			{
				UpdateDir(lightningTarget_Vec);
				Lightning_Lock.SetActive(true);

				Vector3 target = Lightning_Lock.transform.InverseTransformPoint(this.target.LockPosition);
				Lightning_Lock_top.localPosition = FrontSight.transform.localPosition = target;
				if (player.InfoInGameUser.IsOtherPlayer == false)
				{
					FrontSight.gameObject.SetActive(true);
				}
				else
				{
					FrontSight.gameObject.SetActive(false);
				}
			}
			LockDir_Info info = new LockDir_Info()
			{
				Length = lightningTarget_Length,
				Direction = lightningTarget_Vec
			};
			return info;
		}

		/// <summary>
		/// Out of range it drops the target. The local player needs IsCanFire_Self, and the beam
		/// shows only while one shot is affordable. LockSkillFish and the loop sound run once per
		/// new target, and PlayHit runs when the timer has run out. For other players it only plays
		/// the fish hit and shows the beam.
		/// </summary>
		void UpdateUI(LockDir_Info info)
		{
			if (info.Length > fishPrefabManager.Diagonal)
			{
				RefreshLockState(0);
				Lightning_Lock.SetActive(false);
				target = null;
				return;
			}

			if (player.InfoInGameUser.IsOtherPlayer || IsCanFire_Self())
			{
				if (player.InfoInGameUser.IsOtherPlayer == false)
				{
					if (timer < 0.01)
					{
						UpdateLock();
					}

					if (player.InfoInGameUser.IsCanFire(1))
						RefreshLockState(info.Length);
					if (old_target != target && player.InfoInGameUser.IsCanFire(1))
					{
						FishHelper.LockSkillFish(target.FishInfo.FishInstanceID, 2);
						MusicSoundComponent.Instance.PlayLoopSound("sound_lw_lightningCannon");
						old_target = target;
					}

					if (timer < 0.01f)
					{
						timer = fireFrequency;
						PlayHit();
					}
				}
				else
				{
					if (timer < 0.01)
					{
						target.PlayHit();
						timer = fireFrequency;
					}
					RefreshLockState(info.Length);
				}
			}
			else
			{
				RefreshLockState(0);
			}
		}

		/// <summary>
		/// True for the local player when the player can fire and the fish is lockable from the
		/// cannon's parent position. Auto fire must be on, or the left mouse must be down while
		/// FishInputComponent.Mask is false.
		/// </summary>
		private bool IsCanFire_Self()
		{
			if (player.InfoInGameUser.IsOtherPlayer == false && player.IsCanFire && target.IsCanLock(trans.parent.position))
			{
				if (player.InfoInGameUser.IsAutoFireOpen || (Input.GetMouseButtonDown(0) || Input.GetMouseButton(0)) && Game.Scene.GetComponent<FishInputComponent>().Mask==false)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Turns the beam, base and cannon_tmp by the angle from up to the direction, positive z
		/// when x &lt; 0 and negative otherwise. Example: (1,0,0) gives z = -90. Subtracting
		/// Vector3.back * 180 adds 180 to z for inverted seats.
		/// </summary>
		void UpdateDir(Vector3 direction)
		{
			Vector3 local_Euler;
			if (IsNeedInvert)
			{
				Transform transform = cannon_tmp;
				lightning_bottom_Obj.transform.localEulerAngles =
					local_Euler = lightning_Obj.transform.localEulerAngles =
						(direction.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, direction) - Vector3.back * 180;
				transform.localEulerAngles = local_Euler;
			}
			else
			{
				Transform transform = cannon_tmp;
				lightning_bottom_Obj.transform.localEulerAngles =
					local_Euler = lightning_Obj.transform.localEulerAngles =
						(direction.x < 0 ? Vector3.forward : Vector3.back) * Vector3.Angle(Vector3.up, direction);
				transform.localEulerAngles = local_Euler;
			}
		}

		/// <summary>
		/// Each of the two Fire calls rechecks affordability, so count is 1 or 2. That count is
		/// sent to LockHitFish with the current cannon score.
		/// </summary>
		public void PlayHit()
		{
			if (player.InfoInGameUser.IsCanFire(1))
			{
				target.PlayHit();
				var count = 0;
				for (int i = 0; i < 2; i++)
				{
					if (player.InfoInGameUser.IsCanFire(1))
					{
						player.Fire();
						count++;
					}
				}

				FishHelper.LockHitFish(target, player.InfoInGameUser.CurCannonScore, count);
				Game.EventSystem.Run("HideGameOutTimeQuit");
			}
		}


		/// <summary>
		/// When one shot is not affordable, it tries AutoChangeCannonRate(1). Failing that, it
		/// plays the no-money sound, may show the gift bag, stops auto fire and hides the beam.
		/// </summary>
		public void UpdateLock()
		{
			if (player.InfoInGameUser.IsCanFire(1) == false)
			{
				if (player.InfoInGameUser.IsCanSwitchCannon(1))
				{
					player.AutoChangeCannonRate(1);
				}
				else
				{
					MusicSoundComponent.Instance.PlaySound("sound_no_money");
					if (FishHelper.IsShowShop)
					{
						Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
					}

					Game.Scene.GetComponent<InGameToolComponent>()?.GetComponent<Lw_UserSkillComponent>().StopAuto();
					RefreshLockState(0);
				}
			}
		}


		/// <summary>
		/// The timer only counts down while above 0.01, so a value of 0.01 or less means a hit is
		/// due. UpdateUI runs on every third frame or when a hit is due, and a fish that can no
		/// longer be locked drops the target.
		/// </summary>
		public void Update()
		{
			if (this.GameObject.activeSelf == false)
			{
				return;
			}

			if (timer > 0.01f)
			{
				timer -= Time.deltaTime;
			}

			if (target==null)
			{
				return;
			}

			if (target.IsCanLock(trans.parent.position))
			{
				var info = Update_FrontStar();
				if (Time.frameCount % 3 == 0 || timer < 0.01 || oldTargetId!=target.Id)
					this.UpdateUI(info);
			}
			else
			{
				RefreshLockState(0);
				Lightning_Lock.SetActive(false);
				target = null;
			}
		}

		/// <summary>
		/// Stops the loop sound whether or not this seat belongs to the local player.
		/// </summary>
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			MusicSoundComponent.Instance.StopLoopSound("sound_lw_lightningCannon");
			
			base.Dispose();
		}
	}
}
