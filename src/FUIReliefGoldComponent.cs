/*
 * Relief gold window. Show does not display it; it asks the server for the relief info, and
 * ReliefGoldHelper passes the reply to SetData, which fills the texts and only then calls the base
 * Show. The reply is kept in localInfo, and the get button checks it locally before asking the
 * server for the award, closing the window without waiting for the answer.
 */
using ETModel;
using FairyGUI;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;
using GButton = FairyGUI.GButton;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIReliefGoldComponentAwakeSystem : AwakeSystem<FUIReliefGoldComponent>
    {
        public override void Awake(FUIReliefGoldComponent self)
        {
            self.Awake();
        }
    }
    public class FUIReliefGoldComponent : Window_OneButton
    {
        private FUIReliefGold fuiReliefGold;
        private G2C_JJJ_INFO localInfo;

        public void Awake()
        {
            CreateView();
            fuiReliefGold.Tip.text = TipLanguageId.Relief_Tip;
            fuiReliefGold.Btn_Get.onClick.Add(OnClickGetButton);
        }

        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiReliefGold = FUIReliefGold.CreateInstance();
            fuiReliefGold.Name = "ReliefGold";
            fuiReliefGold.MakeFullScreenAndCenter();
            Window = fuiReliefGold.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiReliefGold);
        }

        public override void Show()
        {
            ReliefGoldHelper.RequestInfoAsync().Coroutine();
        }

        public void SetData(G2C_JJJ_INFO info)
        {
            // Page 1 of CanGetControl is the claimable state; each refusal in OnClickGetButton and
            // the claim itself set it back to 0.
            fuiReliefGold.CanGetControl.selectedIndex = 1;
            localInfo = info;
            // The amount shown comes from the VIP config for the player's current VIP level, not
            // from the server reply.
            var vipConfig = VIPHelper.GetVipConfig(VIPHelper.GetVipLv());
            fuiReliefGold.Gold.text = GoldHelper.ToCommasNumber(vipConfig.reliefGold);
            fuiReliefGold.RemainedNum.text = TipLanguageId.Relief_RemainedNum(localInfo.RemainedNum);
            base.Show();
        }

        private void OnClickGetButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (localInfo.RemainedNum <= 0)
            {
                fuiReliefGold.CanGetControl.selectedIndex = 0;
                FUITipComponent.Instance.ShowView(TipLanguageId.RemainTimesNoEnough);
                return;
            }
            // Refused when the player already holds more gold than the limit, e.g. a limit of 1000
            // with 1500 gold; exactly 1000 gold still passes.
            if (localInfo.GoldLimit < UserInfoComponent.Instance.UserInfo.NGold)
            {
                fuiReliefGold.CanGetControl.selectedIndex = 0;
                FUITipComponent.Instance.ShowView(TipLanguageId.FailToCondition);
                return;
            }
            ReliefGoldHelper.RequestAwardAsync().Coroutine();
            fuiReliefGold.CanGetControl.selectedIndex = 0;
            Hide();
        }

        public override void SetBaseWindow()
        {
            SetBaseWindow(fuiReliefGold.BaseWindow);
        }

        /// <summary>
        /// Left empty, so the one-button action does nothing in this window.
        /// </summary>
        public override void OnOneButtonClick()
        {
        }
        
        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            localInfo = null;
        }
    }
}
