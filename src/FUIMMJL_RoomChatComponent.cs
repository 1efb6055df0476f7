/*
 * Keeps one chat bubble per seat over the MMJL table. Awake builds the view and wraps each of its
 * children in a pooled bubble component reset to account 0. Join and Level bind or clear a seat's
 * account id, and PlayMsg shows text on every bubble bound to the sender.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using ETModel;
using ETHotfix;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMMJL_RoomChatComponentAwakeSystem : AwakeSystem<FUIMMJL_RoomChatComponent>
	{
		public override void Awake(FUIMMJL_RoomChatComponent self)
		{
			self.Awake();
		}
	}
	public class FUIMMJL_RoomChatComponent : Component
	{
		private FUIItem_BubbleChatComponent[] Item_Bubbles;
		private FUIMMJL_RoomChat roomChat;
		public void Awake()
		{
			this.CreateView();
			// Slot i wraps child i of the view, so the seat positions passed to Join and Level
			// index both.
			this.Item_Bubbles = new FUIItem_BubbleChatComponent[8];

			for (int i = 0; i < roomChat.self.numChildren; i++)
			{
				Item_Bubbles[i] = FUIItem_BubbleChatComponent.GetFromPool(roomChat.self.GetChildAt(i), this.roomChat);
				Item_Bubbles[i].InitData(0);
			}
		}

		private void CreateView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			// 创建桌面气泡
			roomChat = FUIMMJL_RoomChat.CreateInstance();
			roomChat.Name = "MMJL_RoomChat";
			roomChat.MakeFullScreenAndCenter(); // 满屏

			fuiComponent.Add(roomChat, true);
			
		}
		
		public void Join(int pos, long accountId)
		{
			this.Item_Bubbles[pos].InitData(accountId);
		}
		
		public void Level(int pos, bool isKeepPos)
		{
			// With isKeepPos set, the seat keeps its account, so later messages from that player
			// still reach it.
			if (!isKeepPos)
			{
				this.Item_Bubbles[pos].InitData(0);
			}
		}
		
		public void PlayMsg(string content, long playerId)
		{
			// Bubbles play only while the chat panel's room bubble switch is on.
			if (Game.Scene.GetComponent<FUIChatComponent>().roomChatComponent.isOpenRoomBubble)
			{
				for (int i = 0; i < this.Item_Bubbles.Length; i++)
				{
					if (this.Item_Bubbles[i].AccountId == playerId)
					{
						Item_Bubbles[i].PlayMsg(content);
					}
				}
			}
		}

		private void RemoveView()
		{
			FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
			fuiComponent.Remove("MMJL_RoomChat");
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			// Releases the shared bubble pool before the view is removed.
			ItemPoolComponent<FUIItem_BubbleChatComponent>.DisposePool();
			
			base.Dispose();

			RemoveView();
		}
	}
}
