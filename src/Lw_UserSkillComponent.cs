/*
 * Sets up the local player's skill bar. Awake finds the lock, input-lock, range and auto buttons
 * under InGameToolComponent's SkillParent and hides them; Init positions them, clears their states
 * and, for the local player, wires the click and press handlers. Lock clicks check unlock level
 * and affordability, then go through ChangeLock. ChangeLock keeps the mode indicators, auto fire,
 * fish input and cannon state in step with InfoInGameUser.LockMode.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Calls Awake when the component is added, which then calls Init.
    /// </summary>
    [ObjectSystem]
    public class Lw_UserSkillComponentAwakeSystem : AwakeSystem<Lw_UserSkillComponent>
    {
        public override void Awake(Lw_UserSkillComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class Lw_UserSkillComponent : Component
    {
        private Transform trans;
        private GameObject lock_button;
        private GameObject lock_isPlay;
        private GameObject Inputlock_button;
        private GameObject lock_NotUnLock;
        private GameObject Inputlock_isPlay;
        private GameObject range_button;
        private GameObject range_NotUnLock;
        private GameObject range_isPlay;
        private GameObject auto_obj;
        private GameObject auto_button;
        private GameObject auto_isPlay;
        private InfoInGameUser infoInGameUser;
        private Player player;
        private Transform child;
        private GameObject lock_obj;
        private GameObject input_lock_obj;
        private GameObject range_obj;

        /// <summary>
        /// The component's GameObject is the nested skills container. The lock, input-lock and
        /// range objects come straight from SkillParent, while auto lives under the container.
        /// </summary>
        public void Awake()
        {
            GameObject = GetParent<InGameToolComponent>().SkillParent.Find("Container/tweener/skills").gameObject;
            this.GameObject.AddComponent<ComponentView>().Component = this;

            trans = this.GameObject.transform;
            
            child = GetParent<InGameToolComponent>().SkillParent;
            lock_obj = child.Find("lock_skill").gameObject;
            input_lock_obj = child.Find("Input_Lock_skill").gameObject;
            range_obj = child.Find("range_skill").gameObject;
            lock_button = child.Find("lock_skill/button").gameObject;
            range_button = child.Find("range_skill/button").gameObject;
            lock_isPlay = lock_button.transform.Find("isPlay").gameObject;
            range_isPlay = range_button.transform.Find("isPlay").gameObject;
            Inputlock_button = child.Find("Input_Lock_skill/button").gameObject;
            Inputlock_isPlay = Inputlock_button.transform.Find("isPlay").gameObject;
            auto_obj = trans.Find("auto_skill").gameObject;
            auto_button = trans.Find("auto_skill/button").gameObject;
            auto_isPlay = auto_button.transform.Find("isPlay").gameObject;
            lock_NotUnLock = lock_button.transform.Find("mask").gameObject;
            range_NotUnLock = range_button.transform.Find("mask").gameObject;
            this.GameObject.SetActive(false);
            input_lock_obj.gameObject.SetActive(false);
            lock_obj.gameObject.SetActive(false);
            range_obj.gameObject.SetActive(false);
            Init();
        }

        public void Init()
        {
            // iOS or pad layouts raise the row to y = -330 instead of -350; the three buttons sit
            // 80 units apart.
            if (Define.IsIos||Define.IsPadAdaptation)
            {
                input_lock_obj.transform.localPosition =new Vector3(-80f,-330f,0);
                lock_obj.transform.localPosition = new Vector3(0f,-330f,0);;
                range_obj.transform.localPosition = new Vector3(80f,-330f,0);;
            }
            else
            {
                input_lock_obj.transform.localPosition = new Vector3(-80f, -350f, 0);
                lock_obj.transform.localPosition = new Vector3(0, -350f, 0);;
                range_obj.transform.localPosition = new Vector3(80f, -350f, 0);;
            }

            // infoInGameUser must be set before the Stop calls, because StopAuto writes
            // IsAutoFireOpen.
            player = Game.Scene.GetComponent<PlayerComponent>().Self;
            infoInGameUser = player.InfoInGameUser;
            StopLightningLock();
            StopAuto();
            StopInputLock();
            StopRange();


            if (infoInGameUser.IsOtherPlayer == false)
            {
                this.GameObject.SetActive(true);
                // The separate skill buttons are shown again only in the isNewBridGame case;
                // otherwise they stay hidden inside the active container.
                if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
                {
                    input_lock_obj.gameObject.SetActive(true);
                    lock_obj.gameObject.SetActive(true);
                    auto_obj.gameObject.SetActive(true);
                    range_obj.gameObject.SetActive(true);
                }

                player.ResetSkill();

                ExtUIEventListener.Get(lock_button).onMaskClick = OnClickLightningLockButton;
                ExtUIEventListener.Get(range_button).onMaskClick = OnCkickRangeLockButton;
                ExtUIEventListener.Get(Inputlock_button).onMaskClick = OnClickInputLockButton;
                ExtUIEventListener.Get(auto_button).onMaskClick = OnClickAutoButton;

                // Each button sets InputMask to its press state, so it is true while the button is
                // held.
                ExtUIEventListener.Get(Inputlock_button).onPress = delegate(GameObject obj, bool state) 
                { 
                    Game.Scene.GetComponent<FishInputComponent>().InputMask = state; 
                };
                ExtUIEventListener.Get(lock_button).onPress = delegate(GameObject obj, bool state) 
                { 
                    Game.Scene.GetComponent<FishInputComponent>().InputMask = state; };
                ExtUIEventListener.Get(range_button).onPress = delegate(GameObject obj, bool state) 
                { 
                    Game.Scene.GetComponent<FishInputComponent>().InputMask = state; };
                ExtUIEventListener.Get(auto_button).onPress = delegate(GameObject obj, bool state) 
                { 
                    Game.Scene.GetComponent<FishInputComponent>().InputMask = state; };
            }
        }

        public void StopLightningLock()
        {
            lock_isPlay.SetActive(false);
        }

        public void StopRange()
        {
            range_isPlay.SetActive(false);
        }

        public void StopAuto()
        {
            infoInGameUser.IsAutoFireOpen = false;
            auto_isPlay.SetActive(false);
        }

        public void StopInputLock()
        {
            Inputlock_isPlay.SetActive(false);
        }


        /// <summary>
        /// Turns InputLock off if it is active. Turning it on needs IsCanSwitchCannon(1); otherwise
        /// the no-money sound plays and the gift bag may show.
        /// </summary>
        public void OnClickInputLockButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlaySound("sound_uibutton_click");
            if (infoInGameUser.LockMode == ELockMode.InputLock)
            {
                ChangeLock(ELockMode.None);
            }
            else
            {
                if (infoInGameUser.IsCanSwitchCannon(1))
                {
                    ChangeLock(ELockMode.InputLock);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_no_money");
                    if (FishHelper.IsShowShop)
                    {
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag",true);
                    }
                }
            }
        }

        /// <summary>
        /// Fish input is enabled only when no lock mode is set.
        /// </summary>
        private void SetInput()
        {
            Game.Scene.GetComponent<FishInputComponent>()
                .SetFishInputEnabled(infoInGameUser.LockMode == ELockMode.None);
        }


        /// <summary>
        /// Below VIP 1, room type 0 needs the level limit for LightningCannon_Experience and any
        /// other room refuses outright. VIP 1 or higher skips the check.
        /// </summary>
        public void OnClickLightningLockButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlaySound("sound_uibutton_click");

            if (VIPHelper.GetVipLv() < 1)
            {
                if (RoomHelper.CurrentRoomType == 0)
                {
                    if (LvUpHelper.GetPlayerLv() < LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.LightningCannon_Experience))
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.NotUnLock_LockSkill);  
                        return;
                    }                   
                }
                else
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.NotUnLock_LockSkill);
                    return;
                }    
            }

            if (infoInGameUser.LockMode == ELockMode.LightningLock)
            {
                ChangeLock(ELockMode.None);
            }
            else
            {
                if (infoInGameUser.IsCanSwitchCannon(1))
                {
                    ChangeLock(ELockMode.LightningLock);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_no_money");
                    if (FishHelper.IsShowShop)
                    {
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag",true);
                    }
                }
            }
        }


        /// <summary>
        /// Needs VIP 2 or higher, and entering the mode checks IsCanSwitchCannon(8) rather than 1.
        /// </summary>
        public void OnCkickRangeLockButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlaySound("sound_uibutton_click");

            if (VIPHelper.GetVipLv() < 2)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.NoUnLockRangeCannon);
                return;
            }

            if (infoInGameUser.LockMode == ELockMode.RangeCannonLock)
            {
                ChangeLock(ELockMode.None);
            }
            else
            {
                if (infoInGameUser.IsCanSwitchCannon(8))
                {
                    ChangeLock(ELockMode.RangeCannonLock);
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_no_money");
                    if (FishHelper.IsShowShop)
                    {
                        Game.EventSystem.Run("AutoPopupBrokeGiftBag", true);
                    }
                }
            }
        }


        /// <summary>
        /// Auto fire can always be switched off, but switching it on needs IsCanSwitchCannon(1).
        /// </summary>
        public void OnClickAutoButton(GameObject obj)
        {
            MusicSoundComponent.Instance.PlaySound("sound_uibutton_click");

            if (infoInGameUser.IsCanSwitchCannon(1))
            {
                ChangeAuto();
            }
            else
            {
                if (infoInGameUser.IsAutoFireOpen)
                {
                    ChangeAuto();
                }
                else
                {
                    MusicSoundComponent.Instance.PlaySound("sound_no_money");
                }
            }
        }

        /// <summary>
        /// At most one mode indicator stays lit. Auto fire turns on for any lock mode and off for
        /// None. The cannon state and FishHelper are then told of the new mode, and in
        /// "Fish_Hw_Game" so are the fish.
        /// </summary>
        private void ChangeLock(ELockMode lockMode)
        {
            infoInGameUser.LockMode = lockMode;
            Inputlock_isPlay.SetActive(infoInGameUser.LockMode == ELockMode.InputLock);
			lock_isPlay.SetActive(infoInGameUser.LockMode == ELockMode.LightningLock);
			range_isPlay.SetActive(infoInGameUser.LockMode == ELockMode.RangeCannonLock);
			
            infoInGameUser.IsAutoFireOpen = lockMode != ELockMode.None;
            auto_isPlay.SetActive(infoInGameUser.IsAutoFireOpen);

            SetInput();
            player.CannonShow.GetComponent<UserCanonComponent>().SetCannonState_NewBrid();
            FishHelper.LockMode(lockMode);

            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                Game.Scene.GetComponent<FishComponent>().SetFishLockState(infoInGameUser.LockMode != ELockMode.None);
            }
        }

        private void ChangeAuto()
        {
            infoInGameUser.IsAutoFireOpen = !infoInGameUser.IsAutoFireOpen;
            auto_isPlay.SetActive(infoInGameUser.IsAutoFireOpen);
        }

        /// <summary>
        /// Redraws the auto indicator after IsAutoFireOpen has been changed elsewhere.
        /// </summary>
        public void SetAuto()
        {
            auto_isPlay.SetActive(infoInGameUser.IsAutoFireOpen);
        }
    }
}
