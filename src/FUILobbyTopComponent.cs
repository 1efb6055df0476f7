/*
 * Drives the lobby's top bar: gold, avatar, VIP badge and frame, password and daily-award red
 * dots, and the online-reward button with its countdown. Awake builds the view, wires the button
 * handlers and calls Reload, which fills the bar from UserInfoComponent. The Refresh* event
 * handlers later call SetUserInfo, AddGold, RefreshGiftBagState and RefreshDailyAwardTiptate when
 * data changes. The countdown is an async loop that runs while beginCountDown is true, and
 * cancellationTokenSource_1 cancels it. Starting a new countdown cancels the old one, and Dispose
 * removes the "LobbyTop" view and cancels any countdown still running.
 */
using ETModel;
using System.Threading;
using FairyGUI;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUILobbyTopComponentAwakeSystem : AwakeSystem<FUILobbyTopComponent>
    {
        public override void Awake(FUILobbyTopComponent self)
        {
            self.Awake();
        }
    }

    public class FUILobbyTopComponent : Component
    {
        private enum ELvUpState
        {
            Hide,
            Show,
        }

        private enum EReturnButtonState
        {
            Hide,
            Show,
        }

        /// <summary>
        /// The generated view, created in CreateView; every other method reads it, so it must exist
        /// before any handler runs.
        /// </summary>
        private FUILobbyTop fuiLobbyTop;

        /// <summary>
        /// Cancels the running TimeChange loop; it is replaced on each new countdown and cancelled
        /// in Dispose.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource_1;

        /// <summary>
        /// Loop condition for TimeChange; the token's callback clears it, and so does the loop once
        /// the award can be claimed.
        /// </summary>
        private bool beginCountDown;

        public void Awake()
        {
            // CreateView must come first, because BindCommonMethod and the handler wiring below
            // read fuiLobbyTop.
            CreateView();

            BindCommonMethod();
            
            // The top menu button itself only plays the click sound.
            fuiLobbyTop.Btn_menu.self.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
            });
            
            fuiLobbyTop.LobbyTop_Menu.Btn_Setting.self.onClick.Add(OnClickSettingButton);
            fuiLobbyTop.LobbyTop_Menu.Btn_KeFu.self.onClick.Add(OnClickFaceBookGoButton);
            fuiLobbyTop.LobbyTop_Menu.Btn_SetPassword.self.onClick.Add(OnClickMenuSetPwdButton);
            
            // The top-bar Btn_KeFu and the menu's Btn_KeFu both open WebConfig's FaceBookUrl; the
            // menu version also resets MenuControl.
            fuiLobbyTop.Btn_KeFu.onClick.Add(OnClickKeFuButton);
            fuiLobbyTop.Btn_MonthlyCard.self.onClick.Add(OnClickMonthlyCardButton);
            fuiLobbyTop.Btn_Discount.self.onClick.Add(OnClickDiscountGiftBagButton);
            fuiLobbyTop.Btn_GiftBag.onClick.Add(OnClickGiftBagButton);
            
            fuiLobbyTop.Btn_SetPwd.onClick.Add(OnClickSetPwdButton);

            fuiLobbyTop.Btn_OnLine.self.onClick.Add(OnClickOnlineButton);
            Reload();
            // A TestOrder of 0 shows the user-info test button and wires it; any other value hides
            // it.
            if (WebConfigComponent.Instance.WebConfig.TestOrder == 0)
            {
                fuiLobbyTop.Btn_ChangeUserInfo.visible = true;
                fuiLobbyTop.Btn_ChangeUserInfo.onClick.Add(() => { Game.Scene.GetComponent<FUIUserInfoTestComponent>().Show(); });
            }
            else
            {
                fuiLobbyTop.Btn_ChangeUserInfo.visible = false;
            }
        }

        public Vector2 GetGoldScreenPos()
        {
            // Converts the origin of jb_pos from its local space into global coordinates.
            return fuiLobbyTop.jb_pos.LocalToGlobal(Vector2.zero);
        }

        private void BindCommonMethod()
        {
            SetSpine();
            fuiLobbyTop.buyButton.self.onClick.Add(OnClickBuyButton);
            fuiLobbyTop.playerInfo.self.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                Game.EventSystem.Run("ShowView_PersonalDetails");
            });
        }

        public void Reload()
        {
            SetUserInfo(UserInfoComponent.Instance.UserInfo);
            
            RefreshGiftBagState();
        }

        /// <summary>
        /// Sets red dot page 1 when the type's int value is in DailyAwardTip_List and page 0
        /// otherwise, e.g. MonthlyCard in the list turns on the monthly-card dot; other types are
        /// ignored.
        /// </summary>
        public void RefreshDailyAwardTiptate(EDailyAward_Type type)
        {
            switch (type)
            {
                case EDailyAward_Type.MonthlyCard:
                    if (DailyAwardTipHelper.DailyAwardTip_List.Contains((int)type))
                    {
                        fuiLobbyTop.Btn_MonthlyCard.RedDotControl.selectedIndex = 1;
                    }
                    else
                    {
                        fuiLobbyTop.Btn_MonthlyCard.RedDotControl.selectedIndex = 0;
                    }
                    break;
                case EDailyAward_Type.Discount_GiftBag:
                    if (DailyAwardTipHelper.DailyAwardTip_List.Contains((int)type))
                    {
                        fuiLobbyTop.Btn_Discount.RedDotControl.selectedIndex = 1;
                    }
                    else
                    {
                        fuiLobbyTop.Btn_Discount.RedDotControl.selectedIndex = 0;
                    }
                    break;
            }
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiLobbyTop = FUILobbyTop.CreateInstance();
            fuiLobbyTop.Name = "LobbyTop";
            this.fuiLobbyTop.MakeFullScreenAndCenter();
            // A sortingOrder of 1 draws the bar above siblings that keep the default of 0.
            this.fuiLobbyTop.self.sortingOrder = 1;
            fuiComponent.Add(this.fuiLobbyTop, true);
        }

        public void RefreshGiftBagState()
        {
            // The gift button stays visible until the first-charge gift bag state becomes true.
            fuiLobbyTop.Btn_GiftBag.visible = !UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge);
        }

        public void SetUserInfo(UserInfo info)
        {
            GoldHelper.SetGold(fuiLobbyTop.goldNumText, info.NGold);

            SetIcon(info);

            // The menu dots show when the password or the verify info is missing, and SetPwdState
            // is then overwritten with only the password check. For example, a set password with
            // no verify info leaves the menu dots on and SetPwdState at 0.
            RefreshMenuSetPwdRedDot(!info.IsHavePassword || !info.IsAccountVerifyInfoSet);
            RefreshSetPwdRedDot(!info.IsHavePassword);
        }

        public void AddGold(UserInfo info)
        {
            // Plays the add-gold transition, then writes the current NGold.
            fuiLobbyTop.addGold.Play();
            GoldHelper.SetGold(fuiLobbyTop.goldNumText, info.NGold);
        }

        private void OnClickBuyButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");
        }

        private void OnClickOnlineButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The ?. makes this a no-op when FUIWealComponent is not in the scene.
            Game.Scene.GetComponent<FUIWealComponent>()?.ShowView(EWeal_View.OnLine);
        }

        private void OnClickDiscountGiftBagButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIDiscountGiftBagComponent>().Show();
        }

        private void OnClickGiftBagButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Re-checks the first-charge state on click; if it has already been bought, the button
            // is only hidden.
            if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
            {
                Game.Scene.GetComponent<FUIFirstChargeViewComponent>().ShowWithNoTip();
            }
            else
            {
                RefreshGiftBagState();
            }
        }

        public void OnClickReturnLobbyButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Leaving the scene runs fire-and-forget through Coroutine.
            Game.Scene.GetComponent<GameSceneComponent>().LeaveSceneAsync().Coroutine();
        }
        
        private void OnClickFaceBookGoButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Resets MenuControl to page 0 before opening the page, as the other menu entries also
            // do.
            fuiLobbyTop.MenuControl.selectedIndex = 0;
            ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.FaceBookUrl);
        }
        
        private void OnClickKeFuButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.FaceBookUrl);
        }

        private void OnClickSetPwdButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // When a password already exists, the click only clears the stale red dot.
            if (!UserInfoComponent.Instance.UserInfo.IsHavePassword)
            {
                Game.Scene.GetComponent<FUISetPasswordComponent>().Show();
            }
            else
            {
                RefreshSetPwdRedDot(false);
            }
        }

        private void OnClickMenuSetPwdButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            fuiLobbyTop.MenuControl.selectedIndex = 0;
            // No password opens password setup; a password without verify info opens the question
            // setup; with both set, a one-button notice is queued.
            if (UserInfoComponent.Instance.UserInfo.IsHavePassword)
            {
                if (UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet)
                {
                    FUIDialogComponent.Instance.ShowQueueOnlySure(TipLanguageId.AccountHaveSetPwd,null,true);
                }
                else
                {
                    Game.Scene.GetComponent<FUIQuestionSetComponent>().Show();
                }
            }
            else
            {
                Game.Scene.GetComponent<FUISetPasswordComponent>().Show();
            }
        }


        private void OnClickSettingButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Setting");
            fuiLobbyTop.MenuControl.selectedIndex = 0;
        }


        private void OnClickMonthlyCardButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIMonthlyCardComponent>().Show();
        }

        private void SetSpine()
        {
            // Each spine is initialized before its looping track-0 animation is chosen:
            // "animation2" for English, "animation1" for any other language.
            fuiLobbyTop.buyButton.spin_anim.spineAnimation.Initialize(false);
            if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                fuiLobbyTop.buyButton.spin_anim.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
            }
            else
            {
                fuiLobbyTop.buyButton.spin_anim.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
            }

            
            fuiLobbyTop.Btn_Discount.spine.spineAnimation.Initialize(false);
            if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                fuiLobbyTop.Btn_Discount.spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
            }
            else
            {
                fuiLobbyTop.Btn_Discount.spine.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
            }

            fuiLobbyTop.Btn_MonthlyCard.spine.spineAnimation.Initialize(false);
            if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                fuiLobbyTop.Btn_MonthlyCard.spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
            }
            else
            {
                fuiLobbyTop.Btn_MonthlyCard.spine.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
            }
        }

        /// <summary>
        /// Pages 1 and 0 stand for shown and hidden on the menu button, on the menu's set-password
        /// entry and on SetPwdState.
        /// </summary>
        public void RefreshMenuSetPwdRedDot(bool isShow)
        {
            fuiLobbyTop.Btn_menu.redDotControl.selectedIndex = isShow ? 1 : 0;
            fuiLobbyTop.LobbyTop_Menu.Btn_SetPassword.redDotControl.selectedIndex = isShow ? 1 : 0;
            fuiLobbyTop.SetPwdState.selectedIndex = isShow ? 1 : 0;
        }

        public void RefreshSetPwdRedDot(bool isShow)
        {
            fuiLobbyTop.SetPwdState.selectedIndex = isShow ? 1 : 0;
        }

        private void RemoveView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            // Removes the view by the "LobbyTop" name given in CreateView.
            fuiComponent.Remove("LobbyTop");
        }
        
        public void SetIcon(UserInfo info)
        {
            // When SPic equals the player id as text, e.g. NPlayerId 1234 and SPic "1234", the
            // photo loads through PhotoManagerComponent; otherwise PlayerHelper.GetIcon maps SPic
            // to a URL.
            if (info.SPic.Equals(info.NPlayerId.ToString()))
            {
                PhotoManagerComponent.Instance.GetPhoto(info.NPlayerId, fuiLobbyTop.playerInfo.playerIcon.playerIcon);
            }
            else
            {
                fuiLobbyTop.playerInfo.playerIcon.playerIcon.url = PlayerHelper.GetIcon(info.SPic);
            }

            // The VIP badge state turns on for any VIP level above 0.
            fuiLobbyTop.playerInfo.VIPState.selectedIndex = VIPHelper.GetVipLv() > 0 ? (int) EVipState.HaveVip : (int) EVipState.NoVip;
            fuiLobbyTop.playerInfo.VIP.VipLv_Text.text = VIPHelper.VipLv;
            fuiLobbyTop.playerInfo.iconKuang.url = PlayerHelper.GetIconKuang((EPlayerType) info.PlayerType, info.HeadFrame);
        }

        /// <summary>
        /// Three states: with times left and the award claimable, page 1 shows the claim text; with
        /// times left and not yet claimable, page 2 starts a countdown; with no times left, page 0
        /// shows a fixed "3/3".
        /// </summary>
        public void RefreshOnlineAward()
        {
            fuiLobbyTop.Btn_OnLine.spine.spineAnimation.Initialize(false);
            if (UserInfoComponent.Instance.OnlineRemainTimes>0)
            {
                if (UserInfoComponent.Instance.GetWhetherCanGetOnlineAward())
                {
                    fuiLobbyTop.Btn_OnLine.State.SetSelectedIndex(1);
                    fuiLobbyTop.Btn_OnLine.spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
                    fuiLobbyTop.Btn_OnLine.time.text = TipLanguageId.Button_Get;
                }
                else
                {
                    // The previous loop is cancelled first, so only one loop writes the time text.
                    cancellationTokenSource_1?.Cancel();
                    cancellationTokenSource_1 = new CancellationTokenSource();

                    // This must be set before TimeChange starts, or its while loop would exit at
                    // once.
                    beginCountDown = true;
                    fuiLobbyTop.Btn_OnLine.State.SetSelectedIndex(2);
                    fuiLobbyTop.Btn_OnLine.spine.spineAnimation.AnimationState.SetAnimation(0, "animation1", true);
                    TimeChange(UserInfoComponent.Instance.OnlineAwardTime, cancellationTokenSource_1.Token).Coroutine();
                }
            }
            else
            {
                fuiLobbyTop.Btn_OnLine.State.SetSelectedIndex(0);
                fuiLobbyTop.Btn_OnLine.spine.spineAnimation.AnimationState.SetAnimation(0, "animation3", true);
                fuiLobbyTop.Btn_OnLine.time.text = "3/3"; 
            }
        }
        
        public async ETVoid TimeChange(long timeStamp , CancellationToken cancellationToken)
        {
            // Cancelling the token clears beginCountDown, so the loop stops at its next check.
            cancellationToken.Register((() => { beginCountDown = false; }));
            while (beginCountDown)
            {
                if (!UserInfoComponent.Instance.GetWhetherCanGetOnlineAward())
                {
                    // Without a heartbeat component there is no server time, so the text is left
                    // unchanged for this tick.
                    if (Game.Scene.GetComponent<HeartBeatComponent>()!=null)
                    {
                        // The time left is timeStamp, read as UTC ticks, minus the heartbeat's
                        // server UTC ticks, shown as minutes and seconds, e.g. 4 min 7 s shows
                        // "04:07".
                        var temptimeSpan = new System.DateTime(timeStamp,System.DateTimeKind.Utc).Subtract(new System.DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()));
                        fuiLobbyTop.Btn_OnLine.time.text = $"{temptimeSpan.Minutes:D2}:{temptimeSpan.Seconds:D2}"; 
                    }
                }
                else
                {
                    // Once the award can be claimed, the button switches to the claim state, the
                    // loop ends and the lobby's weal red dot is refreshed.
                    fuiLobbyTop.Btn_OnLine.State.SetSelectedIndex(1);
                    fuiLobbyTop.Btn_OnLine.time.text = TipLanguageId.Button_Get;
                    fuiLobbyTop.Btn_OnLine.spine.spineAnimation.AnimationState.SetAnimation(0, "animation2", true);
                    beginCountDown = false;
                    Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshWealRedDot();
                }
                // Ticks once a second; the token lets the wait end early when cancelled.
                await TimerComponent.Instance.WaitAsync(1000, cancellationToken);
            }
        }
        
        public override void Dispose()
        {
            // Guards against running the teardown twice.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            
            RemoveView();
            // Cancelling stops any countdown still running, so it no longer touches the removed
            // view.
            cancellationTokenSource_1?.Cancel();
            cancellationTokenSource_1 = null;
        }
    }
}
