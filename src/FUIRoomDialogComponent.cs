/*
 * Explains why a room cannot be entered. SetData picks a layout from the room config, fills the
 * limit texts, marks each limit the player fails and then shows the window; the sure button only
 * hides it.
 */
using ETModel;
using FairyGUI;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Image = UnityEngine.UI.Image;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIRoomDialogComponentAwakeSystem : AwakeSystem<FUIRoomDialogComponent>
    {
        public override void Awake(FUIRoomDialogComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIRoomDialogComponent : WindowComponent
    {
        private FUIRoomDialog fuiRoomDialog;

        public void Awake()
        {
            CreateView();
            fuiRoomDialog.Btn_Sure.onClick.Add(OnClickSureButton);
        }

        public void SetData(RoomConfig config)
        {
            //双需求
            if (config.LvLimit > 0)
            {
                // A positive level limit selects page 1 and shows the window at once, leaving the
                // VIP and gold texts untouched.
                fuiRoomDialog.NeedLv.selectedIndex = 1;
                base.Show();
                return;
            }
            //原有 需求
            fuiRoomDialog.NeedLv.selectedIndex = 0;
            fuiRoomDialog.vip_limit.text = RoomLanguageId.GetVIPLimit(config.VipLimit);
            fuiRoomDialog.gold_limit.text = RoomLanguageId.GetGoldLimit(config.GoldLimit);
            // Page 1 of each limit controller flags a limit the player fails, using the same gold
            // and VIP tests as FUIRoomComponent's IsCanEnter; e.g. 500 gold against a limit of
            // 1000 selects page 1.
            if (UserInfoComponent.Instance.UserInfo.NGold < config.GoldLimit)
            {
                fuiRoomDialog.goldLimitControl.selectedIndex = 1;
            }
            else
            {
                fuiRoomDialog.goldLimitControl.selectedIndex = 0;
            }
            if (VIPHelper.GetVipLv() < config.VipLimit)
            {
                fuiRoomDialog.VipLimitControl.selectedIndex = 1;
            }
            else
            {
                fuiRoomDialog.VipLimitControl.selectedIndex = 0;
            }
            base.Show();
        }

        private void OnClickSureButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Hiding keeps the component alive, so the next SetData can reuse it.
            base.Hide();
        }

        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiRoomDialog = FUIRoomDialog.CreateInstance();
            fuiRoomDialog.Name = "RoomDialog";
            fuiRoomDialog.MakeFullScreenAndCenter();
            Window = fuiRoomDialog.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiRoomDialog);
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
        }
    }
}
