/*
 * Renders one row in the list of players who received a red packet: name, VIP badge, head frame,
 * icon and amount. The row is highlighted when the player is the given kingId. GetFromPool parents
 * the pooled view under the caller before getting this component; Awake reads that view and hooks
 * the icon click once. Tapping the icon shows the current player's own details when the row is
 * theirs, and otherwise requests the other player's info.
 */
using UnityEngine;
using ETModel;
using GameMessage;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_RedPackerPlayerComponentAwakeSystem : AwakeSystem<FUIItem_RedPackerPlayerComponent>
	{
		public override void Awake(FUIItem_RedPackerPlayerComponent self)
		{            
            self.Awake();
		}
	}

    public class FUIItem_RedPackerPlayerComponent : ItemPoolComponent<FUIItem_RedPackerPlayerComponent>
    {
        private FUIRedPackerItem item_redPackerPlayer;
        public long AccountId { get; set; }
        public void Awake()
        {
            item_redPackerPlayer = this.GetParent<FUIRedPackerItem>();
            item_redPackerPlayer.Btn_Icon.self.onClick.Add(OnClickIconButton);
        }
        public static FUIItem_RedPackerPlayerComponent GetFromPool(FairyGUI.GObject obj, Component parent)
        {
            FUIRedPackerItem item = FUIRedPackerItem.GetFromPool(obj);
            item.Parent = parent;
            return ItemPoolComponent<FUIItem_RedPackerPlayerComponent>.GetFromPool(item);
        }
        public void SetData(M_RedPacket_Role_Info info, long kingId, int index, FairyGUI.GList list)
        {
            AccountId = info.Info.Id;
            // Only the row whose player id equals kingId sets WinKing to index 1; every other row
            // sets 0.
            bool isKing = AccountId == kingId;
            item_redPackerPlayer.name.text = info.Info.Name;
            // VIP above 0 selects badge index 0; VIP 0 selects 1.
            item_redPackerPlayer.Btn_Icon.VIPState.selectedIndex = info.Info.Vip > 0 ? 0 : 1;
            item_redPackerPlayer.Btn_Icon.VIP.VipLv_Text.text= info.Info.Vip.ToString();
            ChatHelper.SetIconKuang((EPlayerType)info.Info.PlayerType, item_redPackerPlayer.Btn_Icon.iconKuang, info.Info.HeadFrame);
            ChatHelper.RequestIcon(info.Info, item_redPackerPlayer.Btn_Icon.playerIcon.playerIcon, index, list);
            item_redPackerPlayer.WinKing.selectedIndex = isKing ? 1 : 0;
            // RedPacketGold is shown through GoldHelper's comma formatting.
            item_redPackerPlayer.money.text= GoldHelper.ToCommasNumber(info.RedPacketGold);
        }
        public void OnClickIconButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Compared with the current player's id, which SetData must have filled through
            // AccountId.
            if (AccountId== UserInfoComponent.Instance.UserInfo.NPlayerId)
            {
                Game.EventSystem.Run(EventIdType.ShowView_PersonalDetails);
            }
            else
            {
                // A fire-and-forget coroutine; the second argument is passed as given.
                OtherPlayerHelper.RequestPlayerInfoAsync(AccountId, -1).Coroutine();
            }
        }
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
