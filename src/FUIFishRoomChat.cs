/*
 * Wraps the FishRoomChat component of fish_allgame, which holds four FUIItem_BubbleChat children
 * named pos0 to pos3. Awake builds a child wrapper for each of them through
 * FUIItem_BubbleChat.Create, so this wrapper owns all four. Dispose first disposes this wrapper
 * and removes its GObjectHelper binding, then disposes each child wrapper and clears its field.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFishRoomChatAwakeSystem: AwakeSystem<FUIFishRoomChat, GObject>
	{
		public override void Awake(FUIFishRoomChat self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIFishRoomChat: FUI
	{
		public const string UIPackageName = "fish_allgame@FishAllGame";
		public const string UIResName = "##FishRoomChat";
		public FairyGUI.GComponent self;
		public FUIItem_BubbleChat pos0;
		public FUIItem_BubbleChat pos1;
		public FUIItem_BubbleChat pos2;
		public FUIItem_BubbleChat pos3;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIFishRoomChat CreateInstance()
		{
			return ComponentFactory.Create<FUIFishRoomChat, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIFishRoomChat> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIFishRoomChat> tcs = new ETTaskCompletionSource<FUIFishRoomChat>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIFishRoomChat, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIFishRoomChat Create(GObject go)
		{
			return ComponentFactory.Create<FUIFishRoomChat, GObject>(go, false);
		}

		public static FUIFishRoomChat GetFromPool(GObject go)
		{
			FUIFishRoomChat fui = GObjectHelper.Get<FUIFishRoomChat>(go);
			if (fui == null)
			{
				fui = FUIFishRoomChat.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Create always makes a new child wrapper rather than reusing one through
				// GetFromPool, so each Awake of this class builds four wrappers.
				pos0 = FUIItem_BubbleChat.Create(com.GetChild("pos0"));
				pos1 = FUIItem_BubbleChat.Create(com.GetChild("pos1"));
				pos2 = FUIItem_BubbleChat.Create(com.GetChild("pos2"));
				pos3 = FUIItem_BubbleChat.Create(com.GetChild("pos3"));
			}
			
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			// The child Dispose calls rely on Awake having created all four wrappers from a
			// non-null component.
			pos0.Dispose();
			pos0 = null;
			pos1.Dispose();
			pos1 = null;
			pos2.Dispose();
			pos2 = null;
			pos3.Dispose();
			pos3 = null;
		}
	}
}
