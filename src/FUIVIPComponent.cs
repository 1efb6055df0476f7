/*
 * Builds and drives the VIP panel, which shows the benefits, progress and gift-bag state of one
 * VIP level at a time. When the framework awakens the component, Awake creates the view, wires
 * every button, then fills the fixed texts. Show chooses the level to display, and SetData redraws
 * the panel for it. The arrow buttons move that level within 1..20 and redraw again; the collect
 * and buy buttons either request a gift bag or raise the gift-bag pop-up event. An event handler
 * opens the panel from the scene, and a network handler pushes new VIP experience into the user
 * info.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// The attribute lets the framework find this system, so creating a FUIVIPComponent runs its
    /// Awake.
    /// </summary>
    [ObjectSystem]
    public class FUIVIPComponentAwakeSystem : AwakeSystem<FUIVIPComponent>
    {
        public override void Awake(FUIVIPComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// VIP界面板
    /// </summary>
    public class FUIVIPComponent : WindowComponent
    {
        /// <summary>
        /// Generated view created in CreateView; every other method dereferences it, so nothing may
        /// touch the panel before Awake has run.
        /// </summary>
        private FUIVIP Main;

        /// <summary>
        /// VIP level currently on display, kept within 1..20 by Show and the arrow handlers;
        /// SetData, RefreshRedDot and the collect button all read it.
        /// </summary>
        private int CurrentShow_VIP;
        
        public void Awake()
        {
            // Must come first, because Main is null until CreateView assigns it and the handler
            // wiring below dereferences it.
            CreateView();

            Main.closeButton.onClick.Add(OnClickCloseButton);
            Main.Btn_Help.onClick.Add(OnClickHelpButton);
            Main.Btn_Buy.onClick.Add(OnClickUpVipButton);
            Main.Btn_Right.self.onClick.Add(OnClickRightButton);
            Main.Btn_Left.self.onClick.Add(OnClickLeftButton);
            Main.Btn_Collect.onClick.Add(OnClickCollectButton);
            // Texts set here do not depend on the displayed level, so they are filled once rather
            // than on every SetData.
            Init();
        }
        
        public void Init()
        {
            Main.icon_tip.text = VIPLanguageId.VIP_IconKuang;
            Main.Help_Text.text = VIPLanguageId.VIP_Help;
            Main.Benefit_1.text = VIPLanguageId.VIP_Benefit_1;
            Main.Benefit_2.text = VIPLanguageId.VIP_Benefit_2;
            Main.Benefit_3.text = VIPLanguageId.VIP_Benefit_3;
            Main.Benefit_4.text = VIPLanguageId.VIP_Benefit_4;
            Main.Benefit_5.text = VIPLanguageId.VIP_Benefit_5;
            Main.Benefit_6.text = VIPLanguageId.VIP_Benefit_6;
            Main.Benefit_7.text = VIPLanguageId.VIP_Benefit_7;
            Main.Benefit_8.text = VIPLanguageId.VIP_Benefit_8;
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIVIP.CreateInstance();
            Main.Name = "VIP";

            // Stretches the view to the screen and centres it before it is registered.
            Main.MakeFullScreenAndCenter();
            
            // The window component is stored in the inherited Window field for the base Show and
            // Hide.
            Window = Main.AddComponent<FUIWindowComponent>();

            IsAnim = true;

            // Registers the view with the scene's FUIComponent so it is managed with the other UI
            // views.
            fuiComponent.Add(Main);
        }

        public override void Show()
        {
            // A player without VIP (level 0) is shown level 1, while a level 5 player is shown
            // level 5.
            CurrentShow_VIP = VIPHelper.GetVipLv() > 0? VIPHelper.GetVipLv():1;
            SetData();
            base.Show();
        }
        
        public void SetData()
        {
            // Hides each arrow at its end of the 1..20 range, the same bounds the click handlers
            // enforce.
            Main.Btn_Left.Visible = CurrentShow_VIP > 1;
            Main.Btn_Right.Visible = CurrentShow_VIP < 20;
            RefreshRedDot();
            VipConfig CurrentVipConfig = VIPHelper.GetVipConfig(CurrentShow_VIP);
            Main.VIP_Lv.VipLv_Text.text = VIPHelper.GetVipLv().ToString();
            Main.Current_VipLv_Text.text = CurrentShow_VIP.ToString();
            // From level 17 upward the gift limit shows the unlimited text instead of a number.
            if (CurrentShow_VIP >= 17)
            {
                Main.GiviGift_Text.text = VIPLanguageId.VIP_UnLimited;
            }
            else
            {
                Main.GiviGift_Text.text = GoldHelper.ToAbbreviationNumber(CurrentVipConfig.giveGoldLimit,true);
            }
            Main.Relief_Text.text = GoldHelper.ToAbbreviationNumber(CurrentVipConfig.reliefGold);
            Main.OnLine_Text.text = GoldHelper.ToAbbreviationNumber(CurrentVipConfig.OnlineAward,true);
            // ServiceCharge is held in tenths of a percent, so a stored 25 displays as "2.5%".
            Main.ServiceCharge_Text.text = ((float)CurrentVipConfig.ServiceCharge / 10).ToString() + "%";
            Main.KeepGold_Text.text = GoldHelper.ToAbbreviationNumber(CurrentVipConfig.keepGoldLimit,true);
            Main.VIPGold_Text.text = GoldHelper.ToCommasNumber(CurrentVipConfig.VipGold);
            // An IconKuang of 0 means the level grants no avatar frame, so the award icon is
            // hidden.
            if (CurrentVipConfig.IconKuang != 0)
            {
                Main.Award_Icon.visible = true;
                Main.VIP_Icon.url = PlayerHelper.GetPlayerIconKuang(CurrentVipConfig.IconKuang);
            }
            else
            {
                Main.Award_Icon.visible = false;
            }
            // Three cases: a reached level below 20 shows progress toward the next level, level 20
            // shows a full bar against a fixed cap, and an unreached level shows the experience
            // still needed to reach it.
            if (VIPHelper.GetVipLv() >= CurrentShow_VIP)
            {
                if (VIPHelper.GetVipLv() != 20)
                {
                    Main.VIP_Explain_Text.text = VIPLanguageId.VIP_CurrentVIP(VIPHelper.GetVipLv());
                    Main.VIP_Progress.self.value = VIPHelper.GetVipProgressValue(VIPHelper.GetVipLv() + 1);
                    Main.VIP_Progress.pro_Text.text = "VIP EXP:" +
                                                      GoldHelper.ToCommasNumber(UserInfoComponent.Instance.UserInfo
                                                          .VipExp) + "/" +
                                                      GoldHelper.ToCommasNumber(
                                                          VIPHelper.GetVipExp(VIPHelper.GetVipLv() + 1));
                }
                else
                {
                    Main.VIP_Explain_Text.text = VIPLanguageId.VIP_CurrentVIP(VIPHelper.GetVipLv());
                    Main.VIP_Progress.self.value = VIPHelper.GetMaxVipProgressValue();
                    Main.VIP_Progress.pro_Text.text = "VIP EXP:" +
                                                      GoldHelper.ToCommasNumber(UserInfoComponent.Instance.UserInfo
                                                          .VipExp) + "/" + "9,999,999,999";
                }             
            }
            else
            {
                Main.VIP_Explain_Text.text =
                    VIPLanguageId.VIP_UpTip(VIPHelper.GetVipLv(), VIPHelper.GetVipUpNeedExp(CurrentShow_VIP),CurrentShow_VIP);
                Main.VIP_Progress.self.value = VIPHelper.GetVipProgressValue(CurrentShow_VIP);
                Main.VIP_Progress.pro_Text.text = "VIP EXP:" +
                                                  GoldHelper.ToCommasNumber(UserInfoComponent.Instance.UserInfo.VipExp)
                                                  + "/" + GoldHelper.ToCommasNumber(VIPHelper.GetVipExp(CurrentShow_VIP));
            }
        }
        
        public void RefreshRedDot()
        {
            // Bit n of VipGiftBag marks level n; for displayed level 3 the mask is 1 << 3 = 8, and
            // a clear bit selects state 1.
            if ((UserInfoComponent.Instance.UserInfo.VipGiftBag & 1 << CurrentShow_VIP) == 0)
            {
                Main.Collect_State.selectedIndex = 1;
            }
            else
            {
                Main.Collect_State.selectedIndex = 0;
            }
            // Both dots are cleared first. Any collectible level above the displayed one then
            // lights the right arrow, and any below lights the left; a match with the displayed
            // level lights neither.
            if (VIPHelper.CanGetVipGiftBagList.Count > 0)
            {
                Main.Btn_Left.RedDotControl.selectedIndex = 0;
                Main.Btn_Right.RedDotControl.selectedIndex = 0;
                for (int i = 0; i < VIPHelper.CanGetVipGiftBagList.Count; i++)
                {
                    if (VIPHelper.CanGetVipGiftBagList[i] > CurrentShow_VIP)
                    {
                        Main.Btn_Right.RedDotControl.selectedIndex = 1;
                    }else if (VIPHelper.CanGetVipGiftBagList[i] < CurrentShow_VIP)
                    {
                        Main.Btn_Left.RedDotControl.selectedIndex = 1;
                    }
                }
            }
            else
            {
                Main.Btn_Left.RedDotControl.selectedIndex = 0;
                Main.Btn_Right.RedDotControl.selectedIndex = 0;
            }
        }

        public void OnClickLeftButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // This guard keeps the level at 1 or higher even if the hidden button still fires.
            if (CurrentShow_VIP > 1)
            {
                CurrentShow_VIP -= 1;
                SetData();
            }
        }
        public void OnClickRightButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // This guard keeps the level at 20 or lower.
            if (CurrentShow_VIP < 20)
            {
                CurrentShow_VIP += 1;
                SetData();
            }
        }

        private void OnClickCloseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Hide();
        }
        
        private void OnClickUpVipButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Raises the gift-bag pop-up event and then closes this panel.
            Game.EventSystem.Run("PopUpGiftBag");
            Hide();
        }

        private void OnClickCollectButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // A reached level requests its gift bag, fire-and-forget via Coroutine. An unreached
            // level falls back to the same path as the buy button.
            if (VIPHelper.GetVipLv() >= CurrentShow_VIP)
            {
                VIPHelper.RequestVIPGiftBagAsync(CurrentShow_VIP).Coroutine();
            }
            else
            {
                Game.EventSystem.Run("PopUpGiftBag");
                Hide();
            }
        }

        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The guard stops a second timer from starting while help is already showing; the help
            // text hides itself 3000 ms later.
            if (!Main.Help.visible)
            {
                Main.Help.visible = true;
                DelayHide().Coroutine();
            }
        }
        
        public override void Hide()
        {
            base.Hide();
        }

        private async ETVoid DelayHide()
        {
            await TimerComponent.Instance.WaitAsync(3000);
            Main.Help.visible = false;
        }

        public override void Dispose()
        {
            // Returns early so that a second Dispose call does nothing.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }

    [Event("ShowView_VIP")]
    public class ShowView_VIPEvent : AEvent
    {
        public override void Run()
        {
            // Assumes the component was already added to Game.Scene; the panel is reused rather
            // than recreated.
            Game.Scene.GetComponent<FUIVIPComponent>().Show();
        }
    }
    
    [MessageHandler]
    public class C_VipExpireHandler : AMHandler<C_VipExpire>
    {
        protected override ETTask Run(Session session, C_VipExpire message)
        {
            // Passes the pushed experience, widened to long, to the user info under the Vip update
            // type.
            UserInfoComponent.Instance.RefreshUserInfo(EUpdateInfoType.Vip, (long)message.VipExp);
            return ETTask.CompletedTask;
        }
    }
}
