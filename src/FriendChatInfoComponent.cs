using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FriendChatInfoComponentAwakeSystem : AwakeSystem<FriendChatInfoComponent>
	{
		public override void Awake(FriendChatInfoComponent self)
		{
			self.Awake();
		}
	}

	public class FriendChatInfoComponent : Component
	{
		private FUIChat fuiChat;
		private M_Role_Base_Info Info;

		public void Awake()
		{
			fuiChat = GetParent<FUIChat>();
			fuiChat.Friend_PlayerInfo.Btn_GiveGift.onClick.Add(OnClickGiveGift);
			fuiChat.Friend_PlayerInfo.Btn_DeleteChat.onClick.Add(OnClickDeleteButton);
		}

		public void HideSelf()
		{
			fuiChat.Friend_PlayerInfo.Visible = false;
		}

		public void SetData(M_Role_Base_Info Info)
		{
			if (Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
			{
				fuiChat.Friend_PlayerInfo.Btn_GiveGift.visible = false;
			}
			else
			{
				if (WebConfigComponent.Instance.WebConfig.GiveGift == 0 && UserInfoComponent.Instance.GetIsShowGiveGift())
				{
					fuiChat.Friend_PlayerInfo.Btn_GiveGift.visible = true;
				}
				else
				{
					fuiChat.Friend_PlayerInfo.Btn_GiveGift.visible = false;
				}
			}

			this.Info = Info;
			fuiChat.Friend_PlayerInfo.Visible = true;
			fuiChat.Friend_PlayerInfo.name.text = Info.Name;
		}

		public void OnClickGiveGift()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			Game.Scene.GetComponent<FUIGiveGiftSureComponent>().ShowView(Info);
		}

		public void OnClickDeleteButton()
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.SureDeleteChatRecord, null, () =>
			{
				Game.Scene.GetComponent<FUIChatComponent>().friendChatComponent.DeletePrivateChat(Info);
				Game.Scene.GetComponent<FUIChatComponent>().SetNoMsgAndBgState();
			},true);
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
		}
	}
}
