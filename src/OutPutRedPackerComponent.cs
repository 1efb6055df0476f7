using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class OutPutRedPackerComponentAwakeSystem : AwakeSystem<OutPutRedPackerComponent, FUIRedPackerSelect>
	{
		public override void Awake(OutPutRedPackerComponent self, FUIRedPackerSelect select)
		{
			self.Awake(select);
		}
	}

	/// <summary>
	/// The red packet panel of the chat input: each button sends a red packet of its gold to the
	/// world chat, split into RedPackerCount shares, and closes the panel.
	/// </summary>
	public class OutPutRedPackerComponent : Component
	{
		/// <summary>
		/// Shares of one red packet.
		/// </summary>
		public const int RedPackerCount = 10;

		private FUIRedPackerSelect fuiSelect;

		private FUIChat fuiChat;

		public void Awake(FUIRedPackerSelect select)
		{
			fuiSelect = select;
			fuiChat = GetParent<FUIChat>();
			fuiSelect.Btn_5M.onClick.Add(() => OnClickSend(5000000L));
			fuiSelect.Btn_10M.onClick.Add(() => OnClickSend(10000000L));
			fuiSelect.Btn_50M.onClick.Add(() => OnClickSend(50000000L));
		}

		private void OnClickSend(long gold)
		{
			MusicSoundComponent.Instance.PlayButtonClickSound();
			// The panel closes either way; a packet the player cannot pay for is not sent.
			fuiChat.ChatInput.RedPackerControl.selectedIndex = 0;
			if (UserInfoComponent.Instance.UserInfo.NGold < gold)
			{
				FUITipComponent.Instance.ShowView(TipLanguageId.GoldNotToSendRedPacker);
				return;
			}
			ChatHelper.RequestSendRedPacker(ChatLanguageId.RedPackerTip, RedPackerCount, gold).Coroutine();
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();
			fuiSelect = null;
			fuiChat = null;
		}
	}
}
