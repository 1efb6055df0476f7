/*
 * Popup for a gift sent between players. ShowByState fills the view from the gift's state,
 * ownership and amount, and stores the gift id that the accept and refuse handlers later send to
 * GiveGiftHelper. Accepting is redirected to the bind-award view for players with VIP level 0 and
 * BindState 0.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGiveGift_AwardComponentAwakeSystem : AwakeSystem<FUIGiveGift_AwardComponent>
    {
        public override void Awake(FUIGiveGift_AwardComponent self)
        {
            self.Awake();
        }
    }
    public class FUIGiveGift_AwardComponent : WindowComponent
    {
        private FUIGiveGift_Award fuiAward;
        public long GiveGiftId{ get; set; }

        public void Awake()
        {
            CreateView();
            fuiAward.Btn_Accept.onClick.Add(OnClickAcceptButton);
            fuiAward.Btn_Refuse.onClick.Add(OnClickRefuseButton);
            fuiAward.block.onClick.Add(OnClickCloseButton);
        }

        private void CreateView()
        {
            FUIComponent FUIComponent = Game.Scene.GetComponent<FUIComponent>();

            this.fuiAward = FUIGiveGift_Award.CreateInstance();
            this.fuiAward.Name = "GiveGift_Award";
            this.fuiAward.MakeFullScreenAndCenter();
            this.Window = this.fuiAward.AddComponent<FUIWindowComponent>();
            FUIComponent.Add(fuiAward, false);
        }

        public void ShowByState(EGiveGiftState state,bool isSelf,long gold,long time,long giveGiftId)
        {
            GiveGiftId = giveGiftId;
            // SeeControl is set to page 1 for the player's own gift and page 0 otherwise; the
            // state controller's page index is the enum's integer value.
            fuiAward.SeeControl.selectedIndex = (isSelf ? 1 : 0);
            fuiAward.state.selectedIndex = (int)state;
            fuiAward.money.text = GoldHelper.ToCommasNumber(gold);
            // Calling this while the window is visible only updates the content and does not run
            // Show again.
            if (!Window.IsShowing)            {
                Show();
            }
            
        }

        public void OnClickAcceptButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Both conditions must hold to take the bind path; in either branch the window hides.
            if (VIPHelper.GetVipLv() == 0&&UserInfoComponent.Instance.BindState == 0)
            {
                Game.EventSystem.Run("ShowView_BindAward");
                base.Hide();
            }
            else
            {
                GiveGiftHelper.RequestGetGiveOperateAsync(GiveGiftId, 2).Coroutine();
                base.Hide();
            }
        }
        public void OnClickRefuseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The request is sent only from the dialog's confirm callback. The window hides
            // straight away, whatever the player picks in the dialog.
            FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.RefuseGetGiftTip,null, () =>
             {
                 GiveGiftHelper.RequestGetGiveOperateAsync(GiveGiftId,1).Coroutine();
             });
            base.Hide();
        }

        public void OnClickCloseButton()
        {
            base.Hide();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
