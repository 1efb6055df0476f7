/*
 * Reads mouse and touch input for the local player's cannon each LateUpdate once Init has run. In
 * special cannon state it only turns the cannon. Otherwise, when input is enabled and the player
 * can fire, it either auto-fires or fires on press and hold. A shared timer limits real shots to
 * one per FireFrequency divided by the speed-up factor, and between shots the cannon still aims
 * through UpdatePaoDirAndFire with false. Any of three mask flags blocks manual aim.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishInputComponentAwakeSystem : AwakeSystem<FishInputComponent>
	{
		public override void Awake(FishInputComponent self)
		{
			self.Awake();
		}
	}

	[ObjectSystem]
	public class FishInputComponentLateUpdateSystem : LateUpdateSystem<FishInputComponent>
	{
		public override void LateUpdate(FishInputComponent self)
		{
			self.LateUpdate();
		}
	}

	public class FishInputComponent : Component
	{
		/// <summary>
		/// Reused aim vector for auto-fire, so it is not allocated every frame.
		/// </summary>
		Vector3 dir = Vector3.zero;
		public Camera MainCamera
		{
			get
			{
				return mainCamera;
			}
		}

		private Camera mainCamera;
		private Camera mainCamera_smallGame;
		private Camera mainCamera_Fish;

		private float timer;

		public float FireFrequency { get; private set; } //发射速度

		private Vector3 paoScreenPos; //炮台屏幕坐标

		private bool fish_input_enabled;

		private Player player;
		private bool isInitCamera;

		private Transform parent;
		private UserCanonComponent userCanonComponent;

		public bool InputMask { get; set; }
		/// <summary>
		/// Starts true, so Mask blocks manual input until this flag is cleared.
		/// </summary>
		public bool InputMask_Fui { get; set; } = true;
		public bool SpecialMask { get; set; }

		public bool Mask
		{
			get
			{
				return InputMask || InputMask_Fui || SpecialMask;
			}
		}

		public void Awake()
		{
			// All three camera fields refer to the same tagged camera here.
			mainCamera_Fish = mainCamera_smallGame = mainCamera = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();

			parent = mainCamera.transform.parent;

			// 设置射速
			FireFrequency = 0.2f;
		}

		public void SetFireFrequecy(float frequency)
		{
			FireFrequency = frequency;
		}

		public void Init()
		{
			player = Game.Scene.GetComponent<PlayerComponent>().Self;
			userCanonComponent =  Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<CannonShow>().GetComponent<UserCanonComponent>();
			// The cannon pivot is captured once at Init, and every aim vector is taken relative to
			// this stored point.
			paoScreenPos = userCanonComponent.GetPaoAxisWorldPos();
			SetFishInputEnabled(true);
			isInitCamera = true;
		}

		public void SetCamera()
		{
			mainCamera.transform.localEulerAngles = Vector3.zero;
			mainCamera_smallGame.transform.localEulerAngles = Vector3.zero;
			mainCamera_Fish.transform.localEulerAngles = Vector3.zero;
		}

		public void SetFishInputEnabled(bool isEnabled)
		{
			fish_input_enabled = isEnabled;
		}

		public void LateUpdate()
		{
			// Init sets player and userCanonComponent; until it runs, those are unset and nothing
			// happens.
			if(!isInitCamera)
			{
				return;
			}

			// 如果处于倾斜炮
			if (player.InfoInGameUser.IsSpecialCannonState)
			{
				SpeacialCannonInput();
				return;
			}

			if (!fish_input_enabled)
				return;
			if (!player.IsCanFire)
				return;


			//如果是自动的
			if (player.InfoInGameUser.IsAutoFireOpen)
			{
				AutoFishInput();
				return;
			}

			DealFishInput();
		}

		#region 特殊炮 专用
		private void SpeacialCannonInput()
		{
			bool input = false;
			bool onDown = false;
			bool onHold = false;

			// 手动发射
			if (Input.GetMouseButtonDown(0))
			{
				input = true;
				onDown = true;
			}
			else if (Input.GetMouseButton(0))
			{
				input = true;
				onDown = false;
				onHold = true;
			}

			if (!input)
				return;

			if (Mask)
				return;

			// Input is ignored while the special cannon is in its animation state.
			if (player.InfoInGameUser.ESpecialCannon_Type == ESpecialCannon_Type.AnimState)
			{
				return;
			}
			// Converts the screen point to world space relative to the cannon pivot to give the
			// aim direction.
			Vector3 target = MainCamera.ScreenToWorldPoint(Input.mousePosition) - paoScreenPos;
			if (onDown || onHold)
			{
				// 播放转动炮台动画
				userCanonComponent.UpdateBroachCannonDir(target);
			}
		}

		#endregion

		private void DealFishInput()
		{
			// The timer only counts down while this method runs, that is, while manual mode is
			// active and input is enabled.
			if (timer > 0)
			{
				timer -= Time.deltaTime;
			}

			bool input = false;
			bool onDown = false;
			bool onHold = false;

			// 手动发射
			if (Input.GetMouseButtonDown(0))
			{
				input = true;
				onDown = true;
			}
			else if (Input.GetMouseButton(0))
			{
				input = true;
				onDown = false;
				onHold = true;
			}

			if (!input)
				return;

			if (Mask)
				return;

			Vector3 target = MainCamera.ScreenToWorldPoint(Input.mousePosition) - paoScreenPos;
			if (onDown || onHold)
			{
				if (timer <= 0)
				{
					// For example, with frequency 0.2 and a SpeedUp() of 2, the next real shot
					// comes 0.1 s later.
					timer = this.FireFrequency / player.InfoInGameUser.SpeedUp();
					player.UpdatePaoDirAndFire(target);
				}
				else
				{
					// Between shots the cannon still turns toward the touch without firing.
					player.UpdatePaoDirAndFire(target, false);
				}
			}
		}

		public void AutoFishInput()
		{
			if (player.InfoInGameUser.IsSpecialCannonState)
				return;
			if (timer > 0)
			{
				timer -= Time.deltaTime;
			}
			// A press overrides the auto-fire direction; otherwise the cannon keeps its current
			// direction.
			if ((Input.GetMouseButtonDown(0) || Input.GetMouseButton(0)) && !Mask)
				dir = MainCamera.ScreenToWorldPoint(Input.mousePosition) - paoScreenPos;
			else
				dir = player.CannonDir;

			if (timer <= 0)
			{
				player.UpdatePaoDirAndFire(dir);
				timer = this.FireFrequency / player.InfoInGameUser.SpeedUp();
			}
			else
			{
				player.UpdatePaoDirAndFire(dir, false);
			}
		}

	}
}
