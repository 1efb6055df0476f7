/*
 * Provides two in-game UI components. InGameSkillComponent drives a tray of four skill buttons
 * that tween between fixed open positions and one collapsed point, and it switches the player's
 * lock mode. It tracks whether the tray is open and whether the last close came from SystemClose,
 * so that SystemOpen only restores a tray the system itself collapsed. ChangeLock writes the new
 * mode into InfoInGameUser and then pushes it to the indicators, auto-skill component, fish input,
 * cannon and fish lock. InGameToolComponent builds the menu panel whose NGUI play tween, arrows
 * and close mask move together. When the scene flag is set, it hosts the Lw_UserSkillComponent
 * that ChangeLock calls.
 */
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Awake must run before Init, and Init needs PlayerComponent.Self to be set, because the click
    /// handlers use the cached player and InfoInGameUser without null checks.
    /// </summary>
    public class InGameSkillComponent : Component
    {
        private Transform trans;
        private GameObject arrow; //收起来箭头
        private GameObject arrow_close;//打开箭头
        private GameObject speed_button;//加速
        private GameObject lightning_button;//闪电
        private GameObject double_button;//双炮
        private GameObject range_button;//范围
        private GameObject end_obj;
        /// <summary>
        /// Open-layout positions keyed 0 to 3 in the order speed, lightning, double, range; Init
        /// and every open tween read them by those keys.
        /// </summary>
        private Dictionary<int, Vector3> button_Pos_Dic;

        /// <summary>
        /// Tweens are kept so the next open or close can kill them first and two DOLocalMove calls
        /// never drive the same transform at once.
        /// </summary>
        private Tweener tweener_speed;//加速按钮
        private Tweener tweener_lightning;//闪电按钮
        private Tweener tweener_double;//双炮按钮
        private Tweener tweener_range;//范围按钮

        /// <summary>
        /// The collapsed point that all four buttons shrink toward, copied from end_obj in Init.
        /// </summary>
        private Vector3 end_pos;
        private Transform child;
        private Player player;
        private InfoInGameUser infoInGameUser;
        
        /// <summary>
        /// Play markers show the active lock mode; ChangeLock compares each one to a single mode,
        /// so at most one marker is on after it runs.
        /// </summary>
        private GameObject speed_isPlay;
        private GameObject lightning_isPlay;
        private GameObject double_isPlay;
        private GameObject range_isPlay;
        private GameObject double_mask;
        private GameObject range_mask;
        private GameObject Tip_Obj;

        /// <summary>
        /// isOpen mirrors the tray state. isSystemClose is true only after SystemClose and is
        /// cleared by a user close or by SystemOpen.
        /// </summary>
        private bool isOpen;
        private bool isSystemClose;
        public void Awake()
        {
            GameObject bundleGameObject = (GameObject)Game.Scene.GetComponent<ResourcesComponent>().GetAsset(
                FishHelper.FishInGameToolBundleName, $"ui_ingame_skill");
            GameObject = UnityEngine.Object.Instantiate(bundleGameObject);
            GameObject.AddComponent<ComponentView>().Component = this;
            //排序警告
            GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Tool-1;
            trans = this.GameObject.transform;
            child = trans.Find("child");
            arrow = child.Find("arrow").gameObject;
            arrow_close = child.Find("arrow_close").gameObject;
            speed_button = child.Find("speed").gameObject;
            lightning_button = child.Find("lightning").gameObject;
            double_button = child.Find("double").gameObject;
            range_button = child.Find("range").gameObject;
            end_obj = child.Find("end_value").gameObject;

            speed_isPlay= speed_button.transform.Find("isPlay").gameObject;
            lightning_isPlay= lightning_button.transform.Find("isPlay").gameObject;
            double_isPlay= double_button.transform.Find("isPlay").gameObject;
            range_isPlay= range_button.transform.Find("isPlay").gameObject;
            double_mask = double_button.transform.Find("mask").gameObject;
            range_mask = range_button.transform.Find("mask").gameObject;
            Tip_Obj = child.Find("Tip").gameObject;
            // Local positions under child; for example, speed sits at (-100,-315) and range at
            // (40,-243) when the tray is open.
            button_Pos_Dic = new Dictionary<int, Vector3>()
            {
                { 0,new Vector3(-100,-315,0)},
                { 1,new Vector3(100,-315,0)},
                { 2,new Vector3(-40,-243,0)},
                { 3,new Vector3(40,-243,0)},
            };
            ExtUIEventListener.Get(arrow).onClick = OnArrowClick;
            ExtUIEventListener.Get(arrow_close).onClick = OnArrowCloseClick;

            ExtUIEventListener.Get(speed_button).onClick = OnClickSpeedButton;
            ExtUIEventListener.Get(lightning_button).onClick = OnClickLightningButton;
            ExtUIEventListener.Get(double_button).onClick = OnClickDoubleButton;
            ExtUIEventListener.Get(range_button).onClick = OnClickRangeButton;

            // Each press callback writes the press state into InputMask, true while held and false
            // on release, covering both arrows and all four buttons.
            ExtUIEventListener.Get(arrow).onPress = (obj, state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };
            ExtUIEventListener.Get(arrow_close).onPress = (obj, state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };

            ExtUIEventListener.Get(speed_button).onPress = (obj, state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };
            ExtUIEventListener.Get(lightning_button).onPress = (obj, state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };
            ExtUIEventListener.Get(double_button).onPress = (obj, state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };
            ExtUIEventListener.Get(range_button).onPress = (obj, state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };

            // Init runs last because it positions and toggles the objects found above.
            this.Init();
        }
        
        public void LateUpdate()
        {
            // Any left button or touch down on the frame hides the tip, but only while both the
            // panel and the tip are active; LateUpdate is driven by
            // InGameSkillComponentLateUpdate.
            if (GameObject.activeSelf && Tip_Obj.activeSelf && Input.GetMouseButtonDown(0))
            {
                Tip_Obj.gameObject.SetActive(false);
            }
        }

        void Init()
        {
            // The tray's vertical offset depends on the platform flags: 15 on iOS or pad layouts
            // and -10 otherwise.
            if (Define.IsIos || Define.IsPadAdaptation)
            {
                child.transform.localPosition = new Vector3(0, 15, 0);
            }
            else
            {
                child.transform.localPosition = new Vector3(0, -10, 0);
            }
            
            Tip_Obj.gameObject.SetActive(false);
            // Caches the local player and its InfoInGameUser for every later lock decision; a
            // later change to PlayerComponent.Self is not picked up.
            player = Game.Scene.GetComponent<PlayerComponent>().Self;
            infoInGameUser = player.InfoInGameUser;
            // Clearing the handles means the first open or close finds nothing to kill.
            tweener_speed = null;
            tweener_lightning = null;
            tweener_double = null;
            tweener_range = null;
            

            // The tray starts open: the open arrow is hidden, the close arrow is shown and the
            // buttons snap to their open positions without tweening.
            arrow.SetActive(false);
            arrow_close.SetActive(true);
            speed_button.transform.localPosition = button_Pos_Dic[0];
            lightning_button.transform.localPosition = button_Pos_Dic[1];
            double_button.transform.localPosition = button_Pos_Dic[2];
            range_button.transform.localPosition = button_Pos_Dic[3];
            // Read after the buttons are placed but while end_obj is untouched, so end_pos is the
            // authored collapse point.
            end_pos = end_obj.transform.localPosition;

            // Indicators start as if the lock mode were None, without reading
            // infoInGameUser.LockMode.
            speed_isPlay.SetActive(true);
            lightning_isPlay.SetActive(false);
            double_isPlay.SetActive(false);
            range_isPlay.SetActive(false);

            isOpen = true;
        }

        public void ShowTip()
        {
            // The tip is suppressed in NewPlayer rooms and is otherwise hidden again by the next
            // click in LateUpdate.
            if (RoomHelper.CurrentRoomType != ERoomType.NewPlayer)
            {
                Tip_Obj.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// User open. isSystemClose is left unchanged, so a tray reopened here after a system close
        /// still counts as system-closed until the next close.
        /// </summary>
        void OnArrowClick(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            isOpen = true;
            arrow.SetActive(false);
            arrow_close.SetActive(true);
            
            // Kills any tween still running from a previous open or close before the 0.5 second
            // move back to the open layout starts.
            tweener_speed?.Kill();
            tweener_lightning?.Kill();
            tweener_double?.Kill();
            tweener_range?.Kill();
            tweener_speed = speed_button.transform.DOLocalMove(button_Pos_Dic[0], 0.5f);
            tweener_lightning = lightning_button.transform.DOLocalMove(button_Pos_Dic[1], 0.5f);
            tweener_double = double_button.transform.DOLocalMove(button_Pos_Dic[2], 0.5f);
            tweener_range = range_button.transform.DOLocalMove(button_Pos_Dic[3], 0.5f);
           
        }

        /// <summary>
        /// User close. Clearing isSystemClose stops a later SystemOpen from reopening a tray the
        /// player collapsed on purpose.
        /// </summary>
        void OnArrowCloseClick(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            isOpen = false;
            isSystemClose = false;
            arrow.SetActive(true);
            arrow_close.SetActive(false);

            tweener_speed?.Kill();
            tweener_lightning?.Kill();
            tweener_double?.Kill();
            tweener_range?.Kill();
            tweener_speed = speed_button.transform.DOLocalMove(end_pos, 0.5f);
            tweener_lightning = lightning_button.transform.DOLocalMove(end_pos, 0.5f);
            tweener_double = double_button.transform.DOLocalMove(end_pos, 0.5f);
            tweener_range = range_button.transform.DOLocalMove(end_pos, 0.5f);

        }

        /// <summary>
        /// Returns true when the tray was already open and changes nothing; otherwise it opens the
        /// tray and returns false, so the caller learns the prior state.
        /// </summary>
        public bool Open()
        {
            if (!isOpen)
            {
                isOpen = true;
                arrow.SetActive(false);
                arrow_close.SetActive(true);
                tweener_speed?.Kill();
                tweener_lightning?.Kill();
                tweener_double?.Kill();
                tweener_range?.Kill();
                tweener_speed = speed_button.transform.DOLocalMove(button_Pos_Dic[0], 0.5f);
                tweener_lightning = lightning_button.transform.DOLocalMove(button_Pos_Dic[1], 0.5f);
                tweener_double = double_button.transform.DOLocalMove(button_Pos_Dic[2], 0.5f);
                tweener_range = range_button.transform.DOLocalMove(button_Pos_Dic[3], 0.5f);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Collapses only an open tray and marks the close as system-made; when the tray is already
        /// closed, the flag is left as it was.
        /// </summary>
        public void SystemClose()
        {
            if (isOpen)
            {
                isOpen = false;
                isSystemClose = true;
                arrow.SetActive(true);
                arrow_close.SetActive(false);

                tweener_speed?.Kill();
                tweener_lightning?.Kill();
                tweener_double?.Kill();
                tweener_range?.Kill();
                tweener_speed = speed_button.transform.DOLocalMove(end_pos, 0.5f);
                tweener_lightning = lightning_button.transform.DOLocalMove(end_pos, 0.5f);
                tweener_double = double_button.transform.DOLocalMove(end_pos, 0.5f);
                tweener_range = range_button.transform.DOLocalMove(end_pos, 0.5f);

            }
        }

        /// <summary>
        /// Reopens only when the tray is closed and the last close came from SystemClose. For
        /// example, SystemClose followed by SystemOpen restores the tray, while a user close
        /// followed by SystemOpen does nothing.
        /// </summary>
        public void SystemOpen()
        {
            if (!isOpen && isSystemClose)
            {
                isOpen = true;
                isSystemClose = false;
                arrow.SetActive(false);
                arrow_close.SetActive(true);
                tweener_speed?.Kill();
                tweener_lightning?.Kill();
                tweener_double?.Kill();
                tweener_range?.Kill();
                tweener_speed = speed_button.transform.DOLocalMove(button_Pos_Dic[0], 0.5f);
                tweener_lightning = lightning_button.transform.DOLocalMove(button_Pos_Dic[1], 0.5f);
                tweener_double = double_button.transform.DOLocalMove(button_Pos_Dic[2], 0.5f);
                tweener_range = range_button.transform.DOLocalMove(button_Pos_Dic[3], 0.5f);
            }
        }
     

        /// <summary>
        /// The speed button only returns to lock mode None; when the mode is already None, a click
        /// just plays the sound.
        /// </summary>
        private void OnClickSpeedButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            // Every skill button ignores clicks while the special cannon state is active, after
            // the click sound and selector hide have run.
            if (player.InfoInGameUser.IsSpecialCannonState)
            {
                return;
            }

            if (infoInGameUser.LockMode != ELockMode.None)
            {
                ChangeLock(ELockMode.None);
            }
        }

        /// <summary>
        /// Fish input is enabled only in lock mode None and is disabled under any lock.
        /// </summary>
        private void SetInput()
        {
            Game.Scene.GetComponent<FishInputComponent>()
                .SetFishInputEnabled(infoInGameUser.LockMode == ELockMode.None);
        }

        /// <summary>
        /// Clicking the active lightning lock turns it off. Otherwise the lock is switched on only
        /// if IsCanSwitchCannon(1) allows it, and a refusal plays the no-money sound and, when the
        /// shop may show, runs the gift bag event.
        /// </summary>
        private void OnClickLightningButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            if (player.InfoInGameUser.IsSpecialCannonState)
            {
                return;
            }

            if (infoInGameUser.LockMode == ELockMode.LightningLock)
            {
                ChangeLock(ELockMode.None);
                return;
            }

            if (infoInGameUser.IsCanSwitchCannon(1))
            {
                ChangeLock(ELockMode.LightningLock);
            }
            else
            {
                 MusicSoundComponent.Instance.PlaySound("sound_no_money", 1f);
                if (FishHelper.IsShowShop)
                {
                    //金币礼包
                    Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
                }
            }
        }


        /// <summary>
        /// Writes the mode first so that SetAuto, SetInput, the cannon and FishHelper.LockMode all
        /// read the new value. Auto fire is on for any mode other than None.
        /// </summary>
        private void ChangeLock(ELockMode lockMode)
        {
            infoInGameUser.LockMode = lockMode;
            infoInGameUser.IsAutoFireOpen = lockMode != ELockMode.None;

            speed_isPlay.SetActive(lockMode == ELockMode.None);
            lightning_isPlay.SetActive(lockMode == ELockMode.LightningLock);
            double_isPlay.SetActive(lockMode == ELockMode.DoubleCannonLock);
            range_isPlay.SetActive(lockMode == ELockMode.RangeCannonLock);

            // Needs InGameToolComponent to hold a Lw_UserSkillComponent, which its Awake adds only
            // when isNewBridGameContainHw is set.
            Game.Scene.GetComponent<InGameToolComponent>().GetComponent<Lw_UserSkillComponent>().SetAuto();

            SetInput();
            player.CannonShow.GetComponent<UserCanonComponent>().SetCannonState_Hw();
            FishHelper.LockMode(lockMode);
            // Fish lock state is pushed only when the current scene name equals "Fish_Hw_Game".
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                Game.Scene.GetComponent<FishComponent>().SetFishLockState(infoInGameUser.LockMode != ELockMode.None);
            }
        }

        /// <summary>
        /// The double cannon button passes a VIP and level gate before toggling, then falls back to
        /// the same no-money path as lightning, with IsCanSwitchCannon(2).
        /// </summary>
        private void OnClickDoubleButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            if (player.InfoInGameUser.IsSpecialCannonState)
            {
                return;
            }

            // VIP level 1 or higher skips the gate. Below that, NewPlayer rooms allow the button
            // once the player level reaches the DoubleCannon_Experience limit, and every other
            // room shows the locked tip. For example, VIP 0 in a Normal room is always refused.
            if (VIPHelper.GetVipLv() < 1)
            {
                if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
                {
                    if (LvUpHelper.GetPlayerLv() < LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.DoubleCannon_Experience))
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.NoUnLockDoubeCannon);
                        return;
                    }
                }
                else
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.NoUnLockDoubeCannon);
                    return;
                }

            }

           
            //关闭点击
            if (infoInGameUser.LockMode == ELockMode.DoubleCannonLock)
            {
                ChangeLock(ELockMode.None);
                return;
            }
            if (infoInGameUser.IsCanSwitchCannon(2))
            {
                ChangeLock(ELockMode.DoubleCannonLock);
                return;
            }
            MusicSoundComponent.Instance.PlaySound("sound_no_money", 1f);
            if (FishHelper.IsShowShop)
            {
                //金币礼包
                Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
            }
        }

        /// <summary>
        /// Same flow as the double cannon button, but the gate needs VIP level 2, uses the
        /// RangeCannon_Experience limit and checks IsCanSwitchCannon(8).
        /// </summary>
        private void OnClickRangeButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            if (player.InfoInGameUser.IsSpecialCannonState)
            {
                return;
            }

            // For example, VIP 1 in a NewPlayer room passes only when the player level is at least
            // the range cannon limit.
            if (VIPHelper.GetVipLv() < 2)
            {
                if (RoomHelper.CurrentRoomType == ERoomType.NewPlayer)
                {
                    if (LvUpHelper.GetPlayerLv() < LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.RangeCannon_Experience))
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.NoUnLockRangeCannon);
                        return;
                    }
                }
                else
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.NoUnLockRangeCannon);
                    return;
                }
            }

            //关闭点击
            if (infoInGameUser.LockMode == ELockMode.RangeCannonLock)
            {
                ChangeLock(ELockMode.None);
                return;
            }
            if (infoInGameUser.IsCanSwitchCannon(8))
            {
                ChangeLock(ELockMode.RangeCannonLock);
                return;
            }
            MusicSoundComponent.Instance.PlaySound("sound_no_money", 1f);
            if (FishHelper.IsShowShop)
            {
                //金币礼包
                Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
            }
        }
    }

    /// <summary>
    /// Forwards the framework Awake to InGameToolComponent.Awake.
    /// </summary>
    [ObjectSystem]
    public class
        InGameToolComponentAwakeSystem : AwakeSystem<InGameToolComponent>
    {
        public override void Awake(InGameToolComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// An Entity rather than a Component, so it can carry child components such as
    /// Lw_UserSkillComponent, which Dispose removes before the base dispose.
    /// </summary>
    [HideInHierarchy]
    public class InGameToolComponent : Entity
    {
        private Transform child;
        /// <summary>
        /// Exposes the panel's child transform to other code; it is the same transform as the
        /// private child field.
        /// </summary>
        public Transform SkillParent;
        private TweenPosition positionTweener;
        private UIPlayTween playTween;
        private GameObject arrowing;
        private GameObject arrowing_close;
        private GameObject setting;
        private GameObject shop;
        private GameObject help;
        private GameObject quit;
        private GameObject change;
        private GameObject close_mask;
        private UISprite arrowSprite;
        private GameObject block_fui;
        private GameSceneComponent GameSceneComponent;

        public void Awake()
        {
            GameObject bundleGameObject = (GameObject)Game.Scene.GetComponent<ResourcesComponent>().GetAsset(
                FishHelper.FishInGameToolBundleName, $"ui_ingame_tools");
            GameObject = UnityEngine.Object.Instantiate(bundleGameObject);
            GameObject.AddComponent<ComponentView>().Component = this;
            //排序警告
            GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Tool;
            child = GameObject.transform.Find("child");
            // positionTweener moves the menu container. OnArrowSwitch compares its current
            // position with its "to" end to decide which arrow to show.
            positionTweener = child.Find("Container/tweener").GetComponent<TweenPosition>();
            SkillParent = child;
            playTween = positionTweener.transform.Find("arrow").GetComponent<UIPlayTween>();
            arrowing = playTween.gameObject;
            arrowing_close = positionTweener.transform.Find("arrow_close").gameObject;
            setting = positionTweener.transform.Find("setting").gameObject;
            shop = positionTweener.transform.Find("shop").gameObject;
            help = positionTweener.transform.Find("help").gameObject;
            quit = positionTweener.transform.Find("return").gameObject;
            change = positionTweener.transform.Find("change").gameObject;
            close_mask = child.Find("close_mask").gameObject;

            block_fui = child.Find("block_fui").gameObject;

            arrowSprite = arrowing.GetComponent<UISprite>();

            // Both arrows' play tweens call OnArrowSwitch when they finish, so the arrow, close
            // arrow and mask states are set only after a move completes.
            playTween.onFinished.Add(new EventDelegate(OnArrowSwitch));
            ExtUIEventListener.Get(arrowing).onClick = OnArrowClick;
            ExtUIEventListener.Get(arrowing_close).onClick = OnArrow_closeClick;
            ExtUIEventListener.Get(setting).onClick = OnSettingClick;
            ExtUIEventListener.Get(shop).onClick = OnShopClick;
            ExtUIEventListener.Get(help).onClick = OnHelpClick;
            ExtUIEventListener.Get(quit).onClick = OnQuitClick;
            ExtUIEventListener.Get(change).onClick = OnClickChangeButton;
            ExtUIEventListener.Get(close_mask).onClick = OnClickCloseButton;


            // Press callbacks on the two arrows write the press state into InputMask; the menu
            // buttons have no press callback.
            ExtUIEventListener.Get(arrowing).onPress = (obj, state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };
            ExtUIEventListener.Get(arrowing_close).onPress = (obj, state) =>
            {
                Game.Scene.GetComponent<FishInputComponent>().InputMask = state;
            };

            arrowing_close.GetComponent<UIPlayTween>().onFinished.Add(new EventDelegate(OnArrowSwitch));
            // The panel starts with the mask and close arrow hidden and with block_fui active
            // until SetBlockIngameEvent_Fui changes it.
            close_mask.SetActive(false);
            arrowing_close.SetActive(false);
            block_fui.SetActive(true);
            
            //新斗地主 添加技能组件
            GameSceneComponent  = Game.Scene.GetComponent<GameSceneComponent>();
            // The auto-skill component is added only when the scene flag is set; ChangeLock in
            // InGameSkillComponent depends on it.
            if (GameSceneComponent.isNewBridGameContainHw)
            {
                this.AddComponent<Lw_UserSkillComponent>();
            }
            
        }

        /// <summary>
        /// Keeps input masked and raises close_mask, so a tap outside the menu reaches
        /// OnClickCloseButton; InputMask is released later in OnArrowSwitch.
        /// </summary>
        private void OnArrowClick(GameObject obj)
        {
             MusicSoundComponent.Instance.PlayButtonClickSound();
            FishInputComponent inputComponent = Game.Scene.GetComponent<FishInputComponent>();
            if (inputComponent != null)
            {
                inputComponent.InputMask = true;
            }

            close_mask.gameObject.SetActive(true);
        }

        public void SetBlockIngameEvent_Fui(bool block)
        {
            block_fui.SetActive(block);
        }

        /// <summary>
        /// Only plays the sound; the movement and arrow swap come from the object's UIPlayTween and
        /// OnArrowSwitch.
        /// </summary>
        private void OnArrow_closeClick(GameObject obj)
        {
             MusicSoundComponent.Instance.PlayButtonClickSound();
        }

        /// <summary>
        /// Each menu action calls ForceUIRight, which drops the mask and plays the arrow tween
        /// again, moving the menu through OnArrowSwitch.
        /// </summary>
        private void OnSettingClick(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Setting");
            ForceUIRight();
        }

        private void OnHelpClick(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<GameSceneComponent>().OpenBaiKe();
            ForceUIRight();
        }

        private void OnShopClick(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");
            ForceUIRight();
        }

        private void OnClickCloseButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ForceUIRight();
        }

        private void OnClickChangeButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ForceUIRight();
            // ForceUIRight runs before the table change and the leave call, so the menu starts its
            // tween first.
            InGameToolHelper.ChangTable();
        }

        private void OnQuitClick(GameObject obj)
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ForceUIRight();
            InGameToolHelper.LeaveGame(true);
        }

        private void OnArrowSwitch()
        {
            // isHide is true when the container sits at the tween's "to" position; Unity's Vector3
            // equality allows a tiny tolerance.
            bool isHide = positionTweener.to == positionTweener.transform.localPosition;
            Game.Scene.GetComponent<CannonRateSelectComponent>()?.OnHide();
            // At the "to" end, the close arrow and mask show. Elsewhere the open arrow shows, the
            // mask hides and InputMask is released if an input component exists.
            arrowing.SetActive(!isHide);
            arrowing_close.SetActive(isHide);
            close_mask.SetActive(isHide);

            if (!isHide)
            {
                FishInputComponent inputComponent = Game.Scene.GetComponent<FishInputComponent>();
                if (inputComponent != null)
                {
                    inputComponent.InputMask = false;
                }
            }
        }

        /// <summary>
        /// Hides the mask immediately instead of waiting for OnArrowSwitch, then replays the
        /// arrow's play tween.
        /// </summary>
        private void ForceUIRight()
        {
            close_mask.SetActive(false);
            playTween.Play();
        }


        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Removes each attached component by its type before the base dispose, which includes
            // Lw_UserSkillComponent when it was added.
            foreach (Component component in GetComponents())
            {
                this.RemoveComponent(component.GetType());
            }

            base.Dispose();
        }
    }
}
