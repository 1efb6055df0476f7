using System;
using ETModel;
using FairyGUI;
using UnityEngine;
using UnityEngine.Assertions;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_CollectChatComponentAwakeSystem: AwakeSystem<FUIItem_CollectChatComponent>
	{
		public override void Awake(FUIItem_CollectChatComponent self){
			self.Awake();
		}
	}
	public class FUIItem_CollectChatComponent : ItemPoolComponent<FUIItem_CollectChatComponent>
	{
		private FUIItem_CollectChat fuiItem_CollectChat = null;
		private System.Threading.CancellationTokenSource cancellationTokenSource = null;

		public void Awake()
		{
			fuiItem_CollectChat = GetParent<FUIItem_CollectChat>();
		}

		public static FUIItem_CollectChatComponent GetFromPool(GObject obj,Component parent)
		{
			FUIItem_CollectChat item = FUIItem_CollectChat.GetFromPool(obj);
			item.Parent = parent;
			return GetFromPool(item);
		}

		public void SetData(ChatMessage msg)
		{
			fuiItem_CollectChat.ChatText.text = EmojiParser.inst.Parse(ChatLanguageId.Msg(msg.PlayerName,msg.Msg));
			var emojiCount = ChatHelper.ScaleChatEmojies(fuiItem_CollectChat.ChatText);
			PlayTransition(emojiCount);
		}

		void PlayTransition(int count)
		{
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = new System.Threading.CancellationTokenSource();
			fuiItem_CollectChat.MoveTransition?.Stop();
			fuiItem_CollectChat.ChatText.x = 0;
			float offestWidth = fuiItem_CollectChat.ChatText.width - 240;
			// 兼容emoji
			if (count > 0)
			{
				offestWidth -= 30;
			}
			if (offestWidth>0)
			{
				float duration =offestWidth/50f;  // 一秒移动50个单位
				fuiItem_CollectChat.MoveTransition.SetDuration("start", duration);
				fuiItem_CollectChat.MoveTransition.SetValue("endPos", -offestWidth, 6);
				fuiItem_CollectChat.MoveTransition.ignoreEngineTimeScale = true;
				fuiItem_CollectChat.MoveTransition.Play(()=>
				{
					DelayPlay(cancellationTokenSource.Token,count).Coroutine();
				});
			}
		}

		private async ETVoid DelayPlay(System.Threading.CancellationToken token,int count)
		{
			await TimerComponent.Instance.WaitAsync(1000,token);
			PlayTransition(count);
		}

		public override void Dispose()
		{
			if (IsDisposed)
				return;
			base.Dispose();
			fuiItem_CollectChat.Dispose();
			fuiItem_CollectChat= null;
			cancellationTokenSource?.Cancel();
			cancellationTokenSource = null;
		}
	}
}
