/*
 * Drives one row of the gift history list, covering both sent and received gifts. Rows are pooled:
 * GetFromPool parents the pooled FUI item to the caller and returns its component, and Awake
 * caches the row and a pooled player-info sub-item. SetData compares the local player id with the
 * sender id to decide the direction, then shows the other party. It also sets the type and
 * completion controllers, formats the local creation time and sets the amount.
 */
using System;
using System.Linq;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_RecordComponentAwakeSystem : AwakeSystem<FUIItem_RecordComponent>
    {
        public override void Awake(FUIItem_RecordComponent self)
        {
            self.Awake();
        }
    }

    public class FUIItem_RecordComponent : ItemPoolComponent<FUIItem_RecordComponent>
    {
        /// <summary>
        /// These values are used directly as the TypeState controller index, so they must match
        /// that controller's page order.
        /// </summary>
        private enum ERecordType
        {
            GiveGift = 0,
            GetGift = 1,
        }
        
        private enum ERecordState
        {
            UnTreated =0,
            No = 1,
            Yes = 2,
            SelfCancel = 3,
            SystemRefuse = 4,
        }
        
        
        private FUIItem_Record fuiItem_Record;
        
        private FUICommonPlayerItemComponent playerItem;
        

        public void Awake()
        {
            fuiItem_Record = this.GetParent<FUIItem_Record>();
            playerItem = FUICommonPlayerItemComponent.GetFromPool(fuiItem_Record.PlayerInfo.self, this);

        }

        public static FUIItem_RecordComponent GetFromPool(FairyGUI.GObject gObject, Component parent)
        {
            FUIItem_Record iteGiveGift = FUIItem_Record.GetFromPool(gObject);
            iteGiveGift.Parent = parent;
            return
                ItemPoolComponent<FUIItem_RecordComponent>.GetFromPool(iteGiveGift);
        }

        public void SetData(Largess_Record record,int index, FairyGUI.GList list)
        {
            // Shows the counterpart: if the local player sent the gift the receiver is displayed,
            // otherwise the sender.
            if (UserInfoComponent.Instance.UserInfo.NPlayerId == record.SenderInfo.Id)
            {
                //给予
                playerItem.SetCommonPlayerInfoForVirtualList(record.ReceivedInfo, index, list);
                fuiItem_Record.TypeState.selectedIndex = (int) ERecordType.GiveGift;
            }
            else
            {
                //获得
                playerItem.SetCommonPlayerInfoForVirtualList(record.SenderInfo, index, list);
                fuiItem_Record.TypeState.selectedIndex = (int) ERecordType.GetGift;
            }

            // CreateTime is read as UTC ticks and converted to the device's local time before
            // formatting.
            DateTime time = new DateTime(record.CreateTime, DateTimeKind.Utc).ToLocalTime();
            // Day, month, minute and second are padded to two digits, the hour is not, and the
            // year prints in full. For example, 9 h 7 min 3 s prints as 9:07:03 on the second
            // line.
            fuiItem_Record.timeText.text = $"{time.Day.ToString("00")}/{time.Month.ToString("00")}/{time.Year.ToString("00")}"+
                                           $"\n{time.Hour.ToString()}:{time.Minute.ToString("00")}:{time.Second.ToString("00")}";
            // The record's Type is used directly as the completion controller index.
            fuiItem_Record.CompletState.selectedIndex = record.Type;
            GoldHelper.SetGold(fuiItem_Record.Gold.title, record.Count);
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
            fuiItem_Record.Dispose();
            fuiItem_Record = null;
        }
    }
}
