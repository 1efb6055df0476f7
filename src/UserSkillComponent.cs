/*
 * Drives the skill bar attached to one cannon seat: the lock-on, auto-fire, speed-up and AI
 * buttons, plus the counter of remaining auto-fire shots. The awake system runs Awake once to
 * cache the child objects under "user_skill". The change system runs Init whenever the seat's
 * player changes; Init binds that player's InfoInGameUser, resets every effect and wires click
 * handlers only for the local player. Callers push state in through the public Use*, Set*,
 * StartAi, StopAi and SpeedUpCD methods. Clicks handled here flip flags on InfoInGameUser and send
 * requests through FishHelper. Blinking effects run as looping coroutines on a CoroutineManager
 * added to the bar, and each Start method stops its own loops before restarting them.
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class UserSkillComponentAwakeSystem : AwakeSystem<UserSkillComponent>
	{
		public override void Awake(UserSkillComponent self)
		{
			self.Awake();
		}
	}

    [ObjectSystem]
    public class UserSkillComponentChangeSystem : ChangeSystem<UserSkillComponent>
    {
        public override void Change(UserSkillComponent self)
        {
            // Init reads the transforms that Awake caches, so the awake system must have run
            // before any change event.
            self.Init();
        }
    }

    [HideInHierarchy]
	public class UserSkillComponent:Component
	{
        //锁定技能
        private Transform lockSkillTrans;
        //自动发炮
        private Transform autoFireTrans;
		//加速技能
        private Transform speedUpTrans;
        //锁定技能图标
        private UISprite lockSprite;
        /// <summary>
        /// autoSprite and autoSprite2 are the two cannon frames that AutoFire_spreite swaps every
        /// 0.2 s.
        /// </summary>
        private UISprite autoSprite;
        private GameObject autoSprite2;
        private GameObject autoLabelSprite;
        private GameObject lockLabelSprite;
        /// <summary>
        /// The frame around the lock slot, which LockKuang pulses between 0.7 and full scale.
        /// </summary>
        private Transform lockKuang;
        //闪烁
        private Coroutine lockCoroutine;
        //自动炮闪烁
        private Coroutine autoFireCoroutine;
        /// <summary>
        /// Each coroutine handle is kept so the matching Stop method can cancel it; the handles are
        /// not cleared after stopping.
        /// </summary>
        private Coroutine lockKuangCorotine;

        private Coroutine autoFireCoroutine_sprite;

        /// <summary>
        /// The animator on the lock slot's inner object is enabled only between StartLock and
        /// StopLock, and its object is put back at the origin whenever it is disabled.
        /// </summary>
        private Animator animator;
        private CoroutineManager coroutineManager;

		private Transform trans;

        /// <summary>
        /// Init sets this from the player at this seat. It is null until Init runs, which Update
        /// and GoldNoEnough check for.
        /// </summary>
        private InfoInGameUser infoInGameUser;

	    /// <summary>
	    /// Read once in Awake; UseLockSkill compares it with "Fish_SSS_Game" to choose between
	    /// SetSSSLockView and SetLWLockView.
	    /// </summary>
	    private string gameSceneId;
        //机器人相关
        private Transform ai_Trans;
        private GameObject ai_Button;
        private GameObject startAi_Sprite;
        /// <summary>
        /// This spinner is shown by StartAi and hidden by StopAi and Init.
        /// </summary>
        private TweenRotation startAi_tween;

        private GameObject speedUp_Sprite;
        /// <summary>
        /// A radial cooldown cover: SpeedUpCD fills it to 1 and Update drains it back to 0.
        /// </summary>
        private UISprite speedUp_Mask;

        private TweenRotation speedUp_tween;

        private GameObject fire_Tran;
        /// <summary>
        /// Shows the remaining auto-fire shots, and is hidden when the count is unlimited.
        /// </summary>
        private UILabel fire_label;
        //自动发炮用的类

        private FishAutoGameInfo autoInfo;

	    /// <summary>
	    /// Disabled while speed-up runs or cools down so the button cannot be clicked again.
	    /// StopSpeedUp re-enables it, and so does the end of Update's countdown.
	    /// </summary>
	    private BoxCollider speedUp_Collider;

		public void Awake()
		{
			// The bar lives under the parent CannonShow's "user_skill" child, so this component
			// only works on a CannonShow.
			GameObject = this.GetParent<CannonShow>().Transform.Find("user_skill").gameObject;
			GameObject.AddComponent<ComponentView>().Component = this;
			trans = GameObject.transform;
            // The coroutines run on this added CoroutineManager, so they are tied to the bar's own
            // GameObject.
            coroutineManager = GameObject.AddComponent<CoroutineManager>();

	        gameSceneId = Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene;

			lockSkillTrans = trans.Find("suoding/suoding/lock");
			autoFireTrans = trans.Find("atuoFire");
			speedUpTrans = trans.Find("speedUp");
			speedUp_Collider = speedUpTrans.Find("button").GetComponent<BoxCollider>();
			speedUp_Mask = speedUpTrans.Find("mask").GetComponent<UISprite>();

			lockSprite = lockSkillTrans.Find("mask (2)").GetComponent<UISprite>();
			autoSprite = autoFireTrans.Find("mask (1)").GetComponent<UISprite>();
            autoLabelSprite = autoFireTrans.Find("mask").gameObject;
            lockLabelSprite = lockSkillTrans.Find("mask").gameObject;
            lockKuang = lockSkillTrans.Find("mask (1)");
            autoSprite2 = autoFireTrans.Find("mask (2)").gameObject;
		    animator = trans.Find("suoding/suoding").GetComponent<Animator>();

			ai_Trans = trans.Find("ai");
			ai_Button = ai_Trans.Find("button").gameObject;
			startAi_Sprite = ai_Trans.Find("isPlay").gameObject;
			startAi_tween = startAi_Sprite.GetComponent<TweenRotation>();
			speedUp_Sprite = speedUpTrans.Find("isPlay").gameObject;
			speedUp_tween = speedUp_Sprite.GetComponent<TweenRotation>();
			fire_Tran = ai_Trans.Find("fire_count").gameObject;
			fire_label = fire_Tran.transform.Find("count_label").GetComponent<UILabel>();
			// The locked overlay is found with ?., so a missing child leaves the field null here
			// instead of throwing.
			speedUp_Not_UnLock = speedUpTrans.Find("not_unLock")?.gameObject;

            // Start with the lock animation stopped and centred, the same state that StopLock
            // leaves.
            animator.enabled = false;
		    animator.transform.localPosition = Vector3.zero;
			// When the view is inverted for this client, the bar is turned 180° about the z axis.
			if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
			{
				trans.localEulerAngles = Vector3.forward * 180;
			}
            autoInfo = new FishAutoGameInfo();

		    // The cooldown mask starts empty, so speed-up shows as available until SpeedUpCD fills
		    // it.
		    speedUp_Mask.fillAmount = 0;
        }

        //loop 技能栏锁定技格子标题闪烁
	    private IEnumerator Lock()
	    {
	        // An endless loop that hides the lock title for 0.2 s and shows it for 1 s, a 1.2 s
	        // cycle. Only StopCoroutine ends it, and StopLock then forces the title back on.
	        while (true)
	        {
	            lockLabelSprite.SetActive(false);
                yield return new WaitForSeconds(0.2f);
	            lockLabelSprite.SetActive(true);
                yield return new WaitForSeconds(1f);    
	        }
        }

	    /// <summary>
	    /// Stores the allowance and redraws the counter; StartAi passes real values, and StopAi
	    /// passes (true, 0) to hide the counter.
	    /// </summary>
	    public void SetAutoInfo(bool UnLimit, int times)
	    {
	        autoInfo.UnLimit = UnLimit;
	        autoInfo.Times = times;
	        RefreshAutoInfo();
        }

        public void RefreshAutoInfo()
        {
            // An unlimited allowance hides the counter entirely; otherwise the counter shows Times
            // formatted by ToCommasNumber.
            if (autoInfo.UnLimit)
            {
                fire_Tran.SetActive(false);
            }
            else
            {
                fire_Tran.SetActive(true);
                fire_label.text = autoInfo.Times.ToCommasNumber();
            }
        }

        public void UpdateFireCount()
	    {
	        // Spends one shot from a limited allowance: for example, Times 3 becomes 2 and the
	        // label is redrawn as 2. An unlimited allowance is left as it is, and the counter
	        // stays hidden.
	        if (!autoInfo.UnLimit)
	        {
	            autoInfo.Times--;
	        }
	        RefreshAutoInfo();
        }
        //loop 闪烁框
        private IEnumerator LockKuang()
	    {
            // Pulses the frame between 0.7 and full scale every 0.3 s, a 0.6 s cycle.
            while (true)
            {
                lockKuang.localScale = Vector3.one * 0.7f;
                yield return new WaitForSeconds(0.3f);
                lockKuang.localScale = Vector3.one;
                yield return new WaitForSeconds(0.3f);
            }
        }
        //loop 自动技能栏锁定技格子标题闪烁
	    private IEnumerator AutoFire()
        {
            // The same 0.2 s off and 1 s on title blink as Lock, here for the auto-fire slot.
            while (true)
            {
                autoLabelSprite.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                autoLabelSprite.SetActive(true);
                yield return new WaitForSeconds(1f);
            }
        }

        //loop 自动炮闪烁，这个炮还会旋转，干脆作为一个动画播放
        private IEnumerator AutoFire_spreite()
        {
            // Swaps the two cannon frames every 0.2 s; both auto-fire loops run until StopAutoFire
            // stops them.
            while (true)
            {
                autoSprite.gameObject.SetActive(false);
                autoSprite2.SetActive(true);
                yield return new WaitForSeconds(0.2f);
                autoSprite.gameObject.SetActive(true);
                autoSprite2.SetActive(false);
                yield return new WaitForSeconds(0.2f);
            }
        }

	    private void StartLock()
        {
            // Stopping first keeps at most one pair of lock loops running, even when StartLock is
            // called again for a new lock target.
            StopLock();
            lockCoroutine = coroutineManager.StartCoroutine(Lock());
            lockKuangCorotine = coroutineManager.StartCoroutine(LockKuang());
            // The animator runs only while locked; StopLock disables it again.
            animator.enabled = true;
        }
        
        private void StopLock()
        {
            if (lockCoroutine != null)
            {
                coroutineManager.StopCoroutine(lockCoroutine);
            }
            if (lockKuangCorotine != null)
            {
                coroutineManager.StopCoroutine(lockKuangCorotine);
            }
            // Each loop may have been stopped mid-cycle, with the frame at 0.7 scale or the title
            // hidden, so both are reset here.
            lockKuang.localScale = Vector3.one;
            lockLabelSprite.SetActive(true);
            animator.enabled = false;
            // Disabling the animator leaves its object wherever the animation stopped, so the
            // object is moved back to the origin.
            animator.transform.localPosition = Vector3.zero;
        }

        private void StartAutoFire()
        {
            // Follows the same stop-before-start rule as StartLock.
            StopAutoFire();
            autoFireCoroutine = coroutineManager.StartCoroutine(AutoFire());
            autoFireCoroutine_sprite = coroutineManager.StartCoroutine(AutoFire_spreite());
        }
        
        private void StopAutoFire()
        {
            if (autoFireCoroutine != null)
            {
                coroutineManager.StopCoroutine(autoFireCoroutine);
                
            }
            if (autoFireCoroutine_sprite != null)
            {
                coroutineManager.StopCoroutine(autoFireCoroutine_sprite);
            }
            // Restores the title that the blink may have left hidden.
            autoLabelSprite.SetActive(true);
            // The blink ends on the main sprite, so an idle auto-fire slot shows its icon.
            autoSprite.gameObject.SetActive(true);
            autoSprite2.SetActive(false);
        }

		/// <summary>
		/// 这东西不换场景不从新开局游戏一开始的状态其实会在事先设置好的，这里主要当玩家进出自己游戏房间的时候初始化
		/// </summary>
		public void Init()
		{
			// Rebinds to whichever player now sits at this CannonShow's position; every later read
			// of infoInGameUser refers to this player.
			var player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.GetParent<CannonShow>().PlayerPosition);
            infoInGameUser = player.InfoInGameUser;
            // Clears every effect left over from the previous occupant before showing the new
            // occupant's state.
            StopAutoFire();
            StopLock();
			StopSpeedUp();
			startAi_Sprite.SetActive(false);
			startAi_tween.enabled = false;
			speedUp_Sprite.SetActive(false);
			speedUp_tween.enabled = false;

            // The shot counter stays hidden until SetAutoInfo shows it.
            fire_Tran.SetActive(false);
			//非本人玩家上面的技能按钮不用注册监听，他们只用做显示
            if (!infoInGameUser.IsOtherPlayer)
            {
                //刷新技能
                player.ResetSkill();
                // The handlers are assigned with =, so calling Init again replaces them instead of
                // adding duplicates.
                ExtUIEventListener.Get(speedUpTrans.Find("button").gameObject).onMaskClick = OnClickSpeedUpButtonClick;
                ExtUIEventListener.Get(lockSkillTrans.Find("button").gameObject).onMaskClick = OnLockSkillButtonClick;
                ExtUIEventListener.Get(autoFireTrans.Find("button").gameObject).onMaskClick = OnAutoFireButtonClick;
				ExtUIEventListener.Get(ai_Button).onMaskClick = OnClickAi;
				ExtUIEventListener.Get(speedUp_Not_UnLock).onMaskClick = OnClickNotUnLockButton;
				//mask是半透明的用来遮挡的图片，当技能按钮长按时开启进入拖动炮台的模式，如果松开功能会失效，所以提前让技能按钮显示mask
                ExtUIEventListener.Get(speedUpTrans.Find("button").gameObject).onPress = (obj, state) =>
                        {
                            Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
                        };
                ExtUIEventListener.Get(lockSkillTrans.Find("button").gameObject).onPress = (obj, state) =>
                        {
                            Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
                        };
                ExtUIEventListener.Get(autoFireTrans.Find("button").gameObject).onPress = (obj, state) =>
                        {
                            Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
                        };
				ExtUIEventListener.Get(ai_Button).onPress = (obj, state) =>
						{
							Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
						};
				ExtUIEventListener.Get(speedUp_Not_UnLock).onPress = (obj, state) =>
					{
						Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
					};
            }

            // Other players' lock, auto-fire and AI slots are hidden here; UseLockSkill,
            // UseAutoFire and SetSkillData can show them again later.
            lockSkillTrans.gameObject.SetActive(!infoInGameUser.IsOtherPlayer);
            autoFireTrans.gameObject.SetActive(!infoInGameUser.IsOtherPlayer);
			ai_Trans.gameObject.SetActive(!infoInGameUser.IsOtherPlayer);
			//原本这里是加速技能，但是客户端要的是按钮一直显示状态，等级不够弹tip
			RefreshSpeedUpButton();
        }

		/// <summary>
		/// An overlay on the speed-up slot that takes clicks and shows a tip instead of starting
		/// speed-up.
		/// </summary>
		private GameObject speedUp_Not_UnLock;
		//刷新加速按钮，主要是等级解锁降级的时候，锁住
		public void RefreshSpeedUpButton()
		{
			// Outside the isNewBridGame scene the whole speed-up slot is hidden. Inside it, the
			// slot shows only for the local player, and the overlay blocks it while GetVipLv() is
			// 0 or less.
			if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
			{
				speedUpTrans.gameObject.SetActive(!infoInGameUser.IsOtherPlayer);
				if (VIPHelper.GetVipLv() > 0)
				{
					speedUp_Not_UnLock.SetActive(false);
				}
				else
				{
					speedUp_Not_UnLock.SetActive(true);
				}
			}
			else
			{
				//过桥子弹之夜扶桑，加速按钮隐藏
				speedUpTrans.gameObject.SetActive(false);
			}
		}

		//没开加速按钮的按钮点击
		private void OnClickNotUnLockButton(GameObject obj)
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			FUITipComponent.Instance.ShowView(TipLanguageId.NotUnLock_SpeedUp);
		}

		/// <summary>
		/// Shows the lock and auto-fire slots unconditionally, including for other players, unlike
		/// Init.
		/// </summary>
		public void SetSkillData()
        {
            lockSkillTrans.gameObject.SetActive(true);
            autoFireTrans.gameObject.SetActive(true);
        }

		/// <summary>
		/// The cooldown length in seconds, used as the divisor of Update's drain rate.
		/// </summary>
		private float speedUp_CdTime = 20;
		//计算加速冷却时间
		public void Update()
		{
			// Counts down only for the local player, and only after speed-up has ended and
			// SpeedUpCD has set IsSpeedUpCD. The null check covers calls made before Init.
			if (infoInGameUser!=null && !infoInGameUser.IsOtherPlayer && !infoInGameUser.IsOpenSpeedUp && infoInGameUser.IsSpeedUpCD)
			{
				// Drains 1/20 of the mask per second of Time.deltaTime. Starting from the full
				// mask that SpeedUpCD sets, it reaches the 0.05 threshold after 19 s (1 − 19 ×
				// 0.05 = 0.05).
				speedUp_Mask.fillAmount -= (1/speedUp_CdTime) * Time.deltaTime;
				// Crossing the threshold clears the flag, empties the mask and re-enables the
				// button together.
				if (speedUp_Mask.fillAmount <= 0.05f)
				{
					infoInGameUser.IsSpeedUpCD = false;
					speedUp_Mask.fillAmount = 0;
					speedUp_Collider.enabled = true;
				}
			}
		}

		//是否用锁定技能，客户端用锁定技能才会播放动画，响应炮管锁定的位置，其他玩家不用播放动画
        public void UseLockSkill(bool isLockSkillOpen)
        {
            if (isLockSkillOpen)
            {
                // The slot is shown first because Init hides it for other players.
                lockSkillTrans.gameObject.SetActive(true);
                // Uses the scene id cached in Awake; every scene other than Fish_SSS_Game gets the
                // LW sprites.
                if (gameSceneId == "Fish_SSS_Game")
                {
                    SetSSSLockView();
                }
                else
                {
                    SetLWLockView();
                }
            }
            else
            {
                StopLock();
                // Turning the lock off hides another player's slot, but keeps the local player's
                // slot and resets it to the idle icon.
                if (infoInGameUser.IsOtherPlayer)
                {
                    lockSkillTrans.gameObject.SetActive(false);
                }
                else
                {
                    lockSprite.spriteName = "pao05";
                }
                // This is the idle icon size; the lock views resize the sprite again when a lock
                // starts.
                lockSprite.width = 56;
                lockSprite.height = 48;
            }
        }

	    public void GoldNoEnough()
	    {
	        // Skipped when Init has not yet bound a player.
	        if (infoInGameUser != null)
	        {
	            Game.Scene.GetComponent<FUIFish_AIComponent>().StopAi();
	        }
	    }

	    //是否用自动发炮，用自动发炮技能客户端才会主动发炮，如果不是客户端，服务器生成炮弹，不用做任何操作
		public void UseAutoFire(bool isAutoSkillOpen)
        {
            // Drives only slot visibility and the blink. Unlike SetAutoFire, it neither changes
            // IsAutoFireOpen nor sends a request.
            autoFireTrans.gameObject.SetActive(isAutoSkillOpen);
            if (isAutoSkillOpen)
            {
                StartAutoFire();
            }
            else
            {
                StopAutoFire();
            }
        }
		//点击ai按钮
        private void OnClickAi(GameObject obj)
        {
            // Acts as a toggle: a running AI is stopped, and otherwise the AI panel is shown.
            if (Game.Scene.GetComponent<AiComponent>().AiRunning)
            {
                Game.Scene.GetComponent<FUIFish_AIComponent>()?.StopAi();
            }
            else
            {
				Game.Scene.GetComponent<FUIFish_AIComponent>().Show();		//点击ai主动发起请求，被动请求其实是战局维护发起的
            }
        }

		/// <summary>
		/// Shows the allowance and starts the AI spinner; StopAi undoes both.
		/// </summary>
		public void StartAi(bool UnLimit, int times)
        {
            SetAutoInfo(UnLimit, times);
            startAi_Sprite.SetActive(true);
            startAi_tween.enabled = true;
			startAi_tween.PlayForward();
        }

		//点击锁定技能
	    private void OnLockSkillButtonClick(GameObject obj)
	    {
			MusicSoundComponent.Instance.PlaySound("sound_uibutton_click");
			//只要点击锁定技能，如果Ai开启的话都会停止自动猎杀的循环
			if (Game.Scene.GetComponent<AiComponent>().AiRunning)
            {
                Game.Scene.GetComponent<FUIFish_AIComponent>().StopAi();
            }
			//根据游戏内不同但是还是有不同的UI，那个界面都会出锁定技能选择的界面
			if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_SSS_Game")
			{
                Game.Scene.GetComponent<UILockSkillSelectFourBeastComponent>().OnShow();			//四灵界面
            }
            else
            {
                Game.Scene.GetComponent<UILockSkillSelectComponent>().OnShow();						//水果界面，一般简称这样
            }
        }
        //设置是否开启自动射击
        public void SetAutoFire(bool isAuto)
        {
            // The flag is written first because the start/stop branch and FishHelper.AutoFire both
            // read it back.
            infoInGameUser.IsAutoFireOpen = isAuto;
            if (infoInGameUser.IsAutoFireOpen)
            {
                StartAutoFire();
            }
            else
            {
                StopAutoFire();
            }
            //下面才是真正起效的东西，提发方法里面发出了发射请求，因为客户端其实还可以自己用自动射击功能
            FishHelper.AutoFire(infoInGameUser.IsAutoFireOpen);
        }
        //自动射击的技能按钮点击
        private void OnAutoFireButtonClick(GameObject obj)
        {
			MusicSoundComponent.Instance.PlaySound("sound_uibutton_click");
			//点击就停止ai，如果是客户端自己运行而且开启了，会调用FUIFish_AIComponent.StopAi方法，里面也会反映到这个类的StopAi中去
			if (Game.Scene.GetComponent<AiComponent>().AiRunning)
			{
                Game.Scene.GetComponent<FUIFish_AIComponent>().StopAi();
			}
			else
			{
				// When no AI is running, each click flips auto-fire and sends the new state.
				infoInGameUser.IsAutoFireOpen = !infoInGameUser.IsAutoFireOpen;
				if (infoInGameUser.IsAutoFireOpen)
				{
					StartAutoFire();
				}
				else
				{
					StopAutoFire();
				}
				FishHelper.AutoFire(infoInGameUser.IsAutoFireOpen);
			}
        }

        //加速的技能按钮点击，如果当前不是cd状态，会开启加速技能IsOpenSpeedUp
        public void OnClickSpeedUpButtonClick(GameObject obj)
        {
			MusicSoundComponent.Instance.PlaySound("sound_uibutton_click");
			// Ignored while speed-up runs or cools down; the button collider is also disabled in
			// those states.
			if (!infoInGameUser.IsSpeedUpCD && !infoInGameUser.IsOpenSpeedUp)
            {
                infoInGameUser.IsOpenSpeedUp = true;
                StartSpeedUp();		//开启加速表现
                FishHelper.Speed(true);			//发送加速协议
                //开启本地快速隐藏效果
		        Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishSpeedUpComponent>().OpenSpeedUpSkill();	//更新本地鱼快速隐藏时间
            }
        }

	    /// <summary>
	    /// Switches only the spinner and the collider; IsOpenSpeedUp and the cooldown are left to
	    /// OnClickSpeedUpButtonClick and SpeedUpCD.
	    /// </summary>
	    public void UseSpeedUp(bool isSpeedUp)
	    {
            if (isSpeedUp)
            {
                StartSpeedUp();
            }
            else
            {
                StopSpeedUp();
            }
	    }
		//20s冷却完毕
        public void SpeedUpCD()
        {
            infoInGameUser.IsOpenSpeedUp = false;
            // Sets the full mask that Update then drains over the cooldown.
            speedUp_Mask.fillAmount = 1;
            infoInGameUser.IsSpeedUpCD = true;
            StopSpeedUp();
			// StopSpeedUp re-enables the collider, so disabling it must come after that call to
			// keep the button locked during the cooldown.
			speedUp_Collider.enabled = false;
        }

		//使用加速
        public void StartSpeedUp()
        {
            // The button cannot be clicked while speed-up is active.
            speedUp_Collider.enabled = false;
            speedUp_Sprite.SetActive(true);
            speedUp_tween.enabled = true;
            speedUp_tween.PlayForward();
        }

		//结束加速
        public void StopSpeedUp()
        {
            speedUp_Collider.enabled = true;
            speedUp_Sprite.SetActive(false);
            speedUp_tween.enabled = false;
		}

		//外部调用用来终结所有功能
        public void StopAi()
        {
            // Hides the spinner, and passing (true, 0) hides the shot counter.
            startAi_Sprite.SetActive(false);
            startAi_tween.enabled = false;
            SetAutoInfo(true, 0);
            // Auto-fire is switched off and reported only if it was on, so no redundant request is
            // sent.
            if (infoInGameUser.IsAutoFireOpen)
            {
                infoInGameUser.IsAutoFireOpen = false;
                StopAutoFire();
                FishHelper.AutoFire(infoInGameUser.IsAutoFireOpen);
            }
            //如果Player身上开启了锁定，客户端需要向服务器发送请求关闭锁定
            if (infoInGameUser.IsLockSkillOpen)
            {
                Game.Scene.GetComponent<PlayerComponent>().Self.GetComponent<FishLockComponent>().CloseLockFish();
            }
        }

		/// <summary>
		/// 根据Player身上开启的锁定技能设置锁定UI，在这种游戏中不同游戏的UI
		/// 不是很好动态加载，加上也很简单所以用的不同方法设置
		/// </summary>
		public void SetBncfLockView()
		{
			// LockFishArrayType 0 picks a sprite per LockFishId, and type 4 has a single sprite.
			// Any other type or id leaves the current sprite name unchanged. The size is fixed at
			// 64 × 64 rather than made pixel-perfect, and UseLockSkill does not call this view.
			switch (infoInGameUser.LockFishArrayType)
			{
				case 0:
					switch (infoInGameUser.LockFishId)
					{
						case 24:
							lockSprite.spriteName = "sd_02_1";
							break;
						case 23:
							lockSprite.spriteName = "sd_02_2";
							break;
						case 21:
							lockSprite.spriteName = "sd_02_3";
							break;
						case 20:
							lockSprite.spriteName = "sd_02_6";
							break;
						case 19:
							lockSprite.spriteName = "sd_02_4";
							break;
					}
					break;
				case 4:
					lockSprite.spriteName = "sd_02_5";
					break;
			}
			lockSprite.width = 64;
			lockSprite.height = 64;
			StartLock();
		}

		/// <summary>
		/// 上面的说明一样
		/// </summary>
		public void SetLWLockView()
		{
			// Uses the same selection as SetBncfLockView, with its own sprite names and id 60
			// added. MakePixelPerfect then sizes the sprite from its image, replacing the 56 × 48
			// idle size.
			switch (infoInGameUser.LockFishArrayType)
			{
				case 0:
					switch (infoInGameUser.LockFishId)
					{
						case 24:
							lockSprite.spriteName = "sd_02_03";
							break;
						case 23:
							lockSprite.spriteName = "sd_02_04";
							break;
						case 21:
							lockSprite.spriteName = "sd_02_02";
							break;
						case 20:
							lockSprite.spriteName = "sd_02_06";
							break;
						case 19:
							lockSprite.spriteName = "sd_02_07";
							break;
						case 60:
							lockSprite.spriteName = "sd_02_01";
							break;

					}
					break;
				case 4:
					lockSprite.spriteName = "sd_02_05";
					break;
			}
			lockSprite.MakePixelPerfect();
			StartLock();
		}

		/// <summary>
		/// 上面的说明一样
		/// </summary>
		public void SetSSSLockView()
		{
			// Covers more type-0 ids, and types 100 and 101 in place of 4. Unmatched values again
			// keep the previous sprite.
			switch (infoInGameUser.LockFishArrayType)
			{
				case 0:
					switch (infoInGameUser.LockFishId)
					{
						case 24:
							lockSprite.spriteName = "sss_bird8";
							break;
						case 23:
							lockSprite.spriteName = "sss_bird9";
							break;
						case 21:
							lockSprite.spriteName = "sss_bird10";
							break;
						case 20:
							lockSprite.spriteName = "sss_bird5";
							break;
						case 19:
							lockSprite.spriteName = "sss_bird4";
							break;
						case 16:
							lockSprite.spriteName = "sss_bird1";
							break;
						case 17:
							lockSprite.spriteName = "sss_bird2";
							break;
						case 18:
							lockSprite.spriteName = "sss_bird3";
							break;
						case 50:
							lockSprite.spriteName = "sss_bird11";
							break;
					}
					break;
				case 100:
					lockSprite.spriteName = "sss_bird6";
					break;
				case 101:
					lockSprite.spriteName = "sss_bird7";
					break;
			}
			lockSprite.MakePixelPerfect();
			StartLock();
		}
    }

    //自动发炮和AI的游戏内信息
    public class FishAutoGameInfo
    {
        /// <summary>
        /// True means there is no shot limit, and the counter is hidden.
        /// </summary>
        public bool UnLimit { get; set; }
        /// <summary>
        /// The remaining shots when the allowance is limited; UpdateFireCount decrements it.
        /// </summary>
        public int Times { get; set; }

        public FishAutoGameInfo()
        {
            UnLimit = false;        //默认这两种状态没有长期有效
            Times = 0;
        }
    }
}
