/*
 * Wraps the GiveGift package's GiveGift_Center panel. It binds a quick-search button, input and
 * group, text fields for sendable gold and the daily limit, a player list and an empty-state
 * panel. ComponentFactory creation reaches Awake through the AwakeSystem; Awake registers the pair
 * with GObjectHelper and resolves the children by editor name. Dispose unregisters the panel,
 * disposes No_Player, which is the only nested wrapper, and clears the rest.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGiveGift_CenterAwakeSystem : AwakeSystem<FUIGiveGift_Center, GObject>
	{
		public override void Awake(FUIGiveGift_Center self, FairyGUI.GObject go)
		{
			// Hands the FairyGUI object from ComponentFactory.Create to the instance Awake.
			self.Awake(go);
		}
	}


	public sealed class FUIGiveGift_Center: FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "GiveGift_Center";
        public FairyGUI.GComponent self;
		public FairyGUI.GButton Btn_QuickSearch;
		public FairyGUI.GTextInput quickSearch_Input;
		public FairyGUI.GGroup QuickSearch;
		public FairyGUI.GTextField CanSendGold;
		public FairyGUI.GTextField DaySendLimit;
		public FairyGUI.GList PlayerList;
		public FUIWinodwFill No_Player;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGiveGift_Center CreateInstance()
		{
			return ComponentFactory.Create<FUIGiveGift_Center, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIGiveGift_Center> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUIGiveGift_Center> tcs = new ETTaskCompletionSource<FUIGiveGift_Center> ();
			// The task completes inside FairyGUI's creation callback with a wrapper that is
			// already awakened.
			CreateGObjectAsync((go) =>{
				 tcs.SetResult(ComponentFactory.Create<FUIGiveGift_Center, GObject>(go));
            });
            return tcs.Task;
		}
		
		public static FUIGiveGift_Center Create(GObject go)
		{
			return ComponentFactory.Create<FUIGiveGift_Center, GObject>(go);
		}

		public static FUIGiveGift_Center GetFromPool(GObject go)
		{
			// Reuses the wrapper attached to go if there is one; otherwise it creates and
			// registers a new one. isFromFGUIPool is set on both paths.
			FUIGiveGift_Center child = GObjectHelper.Get<FUIGiveGift_Center>(go);
			if (child == null)
			{
				child = Create(go);
			}
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves the entity unregistered and every field unset.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// The id is used as the name only when Name is null, empty or whitespace.
			if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
			
			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			// Only No_Player is wrapped through Create; the search controls, text fields and list
			// are plain FairyGUI objects cast directly from the lookup.
			if (com!=null)
			{
				{ this.Btn_QuickSearch = (FairyGUI.GButton) com.GetChild("Btn_QuickSearch"); }
				{ this.quickSearch_Input = (FairyGUI.GTextInput) com.GetChild("quickSearch_Input"); }
				{ this.QuickSearch = (FairyGUI.GGroup) com.GetChild("QuickSearch"); }
				{ this.CanSendGold = (FairyGUI.GTextField) com.GetChild("CanSendGold"); }
				{ this.DaySendLimit = (FairyGUI.GTextField) com.GetChild("DaySendLimit"); }
				{ this.PlayerList = (FairyGUI.GList) com.GetChild("PlayerList"); }
				{ this.No_Player = FUIWinodwFill.Create(com.GetChild("No_Player")); }
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removing the mapping stops later pool lookups from returning this disposed panel.
			GObjectHelper.Remove(self);
			self = null;

			// Plain FairyGUI references are only cleared; No_Player is disposed because it is a
			// nested wrapper.
			this.Btn_QuickSearch = null;
			this.quickSearch_Input = null;
			this.QuickSearch = null;
			this.CanSendGold = null;
			this.DaySendLimit = null;
			this.PlayerList = null;
			this.No_Player.Dispose();
			this.No_Player = null;
		}
	}
}
