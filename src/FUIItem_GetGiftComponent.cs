/*
 * Drives one row of a pooled list of incoming gifts: the sender's profile, the amount, and Refuse
 * and Accept buttons. GetFromPool takes a pooled FUI item, parents it to the caller and returns
 * the component attached through the item pool. Awake caches the row view and a pooled player-info
 * sub-item, and wires both buttons once. SetData binds a record for each list index, and the
 * stored record id is what either button later sends to GiveGiftHelper.
 */
using System;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_GetGiftComponentAwakeSystem : AwakeSystem<FUIItem_GetGiftComponent>
    {
        public override void Awake(FUIItem_GetGiftComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_GetGiftComponent : ItemPoolComponent<FUIItem_GetGiftComponent>
    {
        /// <summary>
        /// These values are sent to the server as the operation code, so the numbers matter: Refuse
        /// sends 1 and Accept sends 2.
        /// </summary>
        private enum EChoseMode
        {
            Refuse = 1,
            Accept = 2,
        }

        private FUIItem_GetGift fuiItem_GetGift;
        /// <summary>
        /// Set by SetData and read by the button handlers, so a reused row acts on the record last
        /// bound to it.
        /// </summary>
        private long recordID;
        private long recevieId;

        private FUICommonPlayerItemComponent playerItem;

        public void Awake()
        {
            fuiItem_GetGift = this.GetParent<FUIItem_GetGift>();
            playerItem = FUICommonPlayerItemComponent.GetFromPool(fuiItem_GetGift.PlayerInfo.self, this);

            // Handlers are added only in Awake, and SetData never re-adds them, so rebinding a row
            // does not stack click callbacks.
            fuiItem_GetGift.Btn_Refuse.onClick.Add(OnClickRefuseButton);
            fuiItem_GetGift.Btn_Accept.onClick.Add(OnClickAcceptButton);
        }

        public static FUIItem_GetGiftComponent GetFromPool(FairyGUI.GObject gObject, Component parent)
        {
            FUIItem_GetGift iteGiveGift = FUIItem_GetGift.GetFromPool(gObject);
            iteGiveGift.Parent = parent;
            return
                ItemPoolComponent<FUIItem_GetGiftComponent>.GetFromPool(iteGiveGift);
        }

        public void SetData(Largess_Record record, int index, FairyGUI.GList gList)
        {
            playerItem.SetCommonPlayerInfoForVirtualList(record.SenderInfo, index, gList);
            recordID = record.Id;
            recevieId = record.ReceivedInfo.Id;
            GoldHelper.SetGold(fuiItem_GetGift.Gold.title, record.Count);
        }

        private void OnClickRefuseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // The refusal is not sent directly. The request is built inside the dialog callback,
            // so nothing reaches the server unless that callback runs.
            FUIDialogComponent.Instance.ShowCancelSure(DialogLanguageId.RefuseGetGiftTip,null, () =>
            {
                GiveGiftHelper.RequestGetGiveOperateAsync(recordID, (int) EChoseMode.Refuse).Coroutine();
            });
        }

        private void OnClickAcceptButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // An account with VIP level 0 and BindState 0 is switched to the binding view instead
            // of accepting, and no request is sent.
            if (VIPHelper.GetVipLv() == 0 && UserInfoComponent.Instance.BindState == 0)
            {
                //隐藏赠送礼金界面 打开绑定界面
                Game.EventSystem.Run(EventIdType.HideView_GiveGift);
                Game.EventSystem.Run(EventIdType.ShowView_BindAward);
                return;
            }

            GiveGiftHelper.RequestGetGiveOperateAsync(recordID, (int) EChoseMode.Accept).Coroutine();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            playerItem.Dispose();
            playerItem = null;
        }
    }
}
