/*
 * Wraps the GiveGift package's GiveGiftSure dialog. It binds two controllers (TipControl and
 * InputBox), a one-button window, text fields for player, service, daily limit, sendable gold and
 * gold, a Keyboard_block graph, a keyboard, an input button and a close button. The AwakeSystem
 * forwards ComponentFactory's object into Awake, which registers the pair with GObjectHelper and
 * resolves everything by name. Dispose unregisters the dialog and disposes the two nested
 * wrappers, BaseWindow and KeyBoard.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGiveGiftSureAwakeSystem : AwakeSystem<FUIGiveGiftSure, GObject>
	{
		public override void Awake(FUIGiveGiftSure self, FairyGUI.GObject go)
		{
			// The instance Awake below does all the binding for objects supplied through any
			// factory method.
			self.Awake(go);
		}
	}


	public sealed class FUIGiveGiftSure: FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "GiveGiftSure";
        public FairyGUI.GComponent self;
		public FairyGUI.Controller TipControl;
		public FairyGUI.Controller InputBox;
		public FUIWindow_OneButton BaseWindow;
		public FairyGUI.GTextField PlayerInfo;
		public FairyGUI.GTextField Service;
		public FairyGUI.GTextField DaySendLimit;
		public FairyGUI.GTextField CanSendGold;
		public FairyGUI.GGraph Keyboard_block;
		public FUIKeyBoard KeyBoard;
		public FairyGUI.GButton Btn_Input;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GButton closeButton;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGiveGiftSure CreateInstance()
		{
			// Builds the FairyGUI object synchronously and passes it to ComponentFactory as the
			// awake argument.
			return ComponentFactory.Create<FUIGiveGiftSure, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIGiveGiftSure> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUIGiveGiftSure> tcs = new ETTaskCompletionSource<FUIGiveGiftSure> ();
			// Awaiters receive the wrapper only after FairyGUI's asynchronous creation finishes
			// and the wrapper has been awakened.
			CreateGObjectAsync((go) =>{
				 tcs.SetResult(ComponentFactory.Create<FUIGiveGiftSure, GObject>(go));
            });
            return tcs.Task;
		}
		
		public static FUIGiveGiftSure Create(GObject go)
		{
			return ComponentFactory.Create<FUIGiveGiftSure, GObject>(go);
		}

		public static FUIGiveGiftSure GetFromPool(GObject go)
		{
			// Reuses an existing registered wrapper for go, which keeps the one-object-one-wrapper
			// pairing, and marks the result as pool-sourced either way.
			FUIGiveGiftSure child = GObjectHelper.Get<FUIGiveGiftSure>(go);
			if (child == null)
			{
				child = Create(go);
			}
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves both controllers and every child field unset.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
			
			// The explicit cast throws for a non-component object before anything is registered.
			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			// TipControl and InputBox come from the component's controllers; BaseWindow and
			// KeyBoard are the only children wrapped through Create, the rest are cast to their
			// FairyGUI types.
			if (com!=null)
			{
				{ this.TipControl = com.GetController("TipControl"); }
				{ this.InputBox = com.GetController("InputBox"); }
				{ this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow")); }
				{ this.PlayerInfo = (FairyGUI.GTextField) com.GetChild("PlayerInfo"); }
				{ this.Service = (FairyGUI.GTextField) com.GetChild("Service"); }
				{ this.DaySendLimit = (FairyGUI.GTextField) com.GetChild("DaySendLimit"); }
				{ this.CanSendGold = (FairyGUI.GTextField) com.GetChild("CanSendGold"); }
				{ this.Keyboard_block = (FairyGUI.GGraph) com.GetChild("Keyboard_block"); }
				{ this.KeyBoard = FUIKeyBoard.Create(com.GetChild("KeyBoard")); }
				{ this.Btn_Input = (FairyGUI.GButton) com.GetChild("Btn_Input"); }
				{ this.Gold = (FairyGUI.GTextField) com.GetChild("Gold"); }
				{ this.closeButton = (FairyGUI.GButton) com.GetChild("closeButton"); }
			}
		}
		
		public override void Dispose()
		{
			// Returning early on a second call keeps the nested wrappers from being disposed
			// twice.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Unregisters the object so that GetFromPool stops returning this disposed instance.
			GObjectHelper.Remove(self);
			self = null;

			// Only BaseWindow and KeyBoard are disposed; the other references are cleared without
			// disposal.
			this.TipControl = null;
			this.InputBox = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.PlayerInfo = null;
			this.Service = null;
			this.DaySendLimit = null;
			this.CanSendGold = null;
			this.Keyboard_block = null;
			this.KeyBoard.Dispose();
			this.KeyBoard = null;
			this.Btn_Input = null;
			this.Gold = null;
			this.closeButton = null;
		}
	}
}
