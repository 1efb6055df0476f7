using UnityEngine;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_FriendChatPlayerComponentAwakeSystem : AwakeSystem<FUIItem_FriendChatPlayerComponent>
	{
		public override void Awake(FUIItem_FriendChatPlayerComponent self)
		{
			self.Awake();
		}
	}

	public class FUIItem_FriendChatPlayerComponent : ItemPoolComponent<FUIItem_FriendChatPlayerComponent>
	{
		private FUIItem_FriendChatPlayer item_Player;
		public long PlayerId { get; set; }

		public M_Role_Base_Info roleInfo;

		public void Awake()
		{
			item_Player = GetParent<FUIItem_FriendChatPlayer>();
			item_Player.Btn_OpenInfo.onClick.Add(OnClickIcon);
			item_Player.self.onChanged.Add(OnClickItem);
		}

		public static FUIItem_FriendChatPlayerComponent GetFromPool(GObject obj, Component parent)
		{
			FUIItem_FriendChatPlayer item = FUIItem_FriendChatPlayer.GetFromPool(obj);
			item.Parent = parent;
			return GetFromPool(item);
		}

		public void OnClickItem()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			for (int i = 0; i < Friend_Helper.Friend_List.Count; i++)
			{
				if (Friend_Helper.Friend_List[i].Id == roleInfo.Id)
				{
					roleInfo = Friend_Helper.Friend_List[i];
				}
			}

			Game.Scene.GetComponent<FUIChatComponent>().friendChatComponent.SetChatPlayerInfo(roleInfo);
		}

		public void OnClickIcon(EventContext context)
		{
			context.StopPropagation();
			MusicSoundComponent.Instance.PlayButtonClickSound();
			OtherPlayerHelper.RequestPlayerInfoAsync(PlayerId, roleInfo.PlayerState).Coroutine();
		}

		public void RefreshRedDot()
		{
			if (ChatHelper.ChatRecords_Dic.ContainsKey(PlayerId))
			{
				item_Player.RedDotControl.selectedIndex = ChatHelper.ChatRecords_Dic[PlayerId].IsHaveNoRead ? 1 : 0;
			}
			else
			{
				item_Player.RedDotControl.selectedIndex = 0;
			}
		}

		public void SetPlayerInfo(M_Role_Base_Info role, int index, GList gList)
		{
			PlayerId = role.Id;
			item_Player.Name = PlayerId.ToString();

			roleInfo = role;
			item_Player.nickNameText.text = role.Name;
			item_Player.iconButton.VIPState.selectedIndex = role.Vip > 0 ? 0 : 1;
			item_Player.iconButton.VIP.VipLv_Text.text = role.Vip.ToString();
			ChatHelper.SetIconKuang((EPlayerType)role.PlayerType, item_Player.iconButton.iconKuang, role.HeadFrame);
			ChatHelper.RequestIcon(role, item_Player.iconButton.playerIcon.playerIcon, index, gList);

			if (role.PlayerState == 0)
			{
				item_Player.OnLineStateControl.selectedIndex = role.Postion != 0 ? 0 : 1;
				if (role.Postion == 0)
				{
					item_Player.OnLineState.text = Friend_Helper.GetOffLineTime(role.OfflineTimeStamp);
				}

				if (role.Postion == 1)
				{
					item_Player.OnLineState.text = FriendLanguageId.Lobby;
				}

				if (role.Postion > 1)
				{
					item_Player.OnLineState.text = Friend_Helper.GetInGameInfo(role.Postion);
				}
			}
			else
			{
				item_Player.OnLineStateControl.selectedIndex = 1;
				item_Player.OnLineState.text = FriendLanguageId.Anonym;
			}

			RefreshRedDot();
		}
	}
}
