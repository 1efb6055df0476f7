/*
 * Wraps the GiveGift package's GiveGiftSecondSure dialog. It binds a State controller, a
 * one-button window, player and gold text fields, a text input, a Have_Pwd group, and Open and
 * Close transitions. ComponentFactory creation passes the FairyGUI object through the AwakeSystem
 * to Awake, which registers the pair with GObjectHelper and looks up every part by name. Dispose
 * unregisters the dialog, disposes only the window wrapper and clears the rest.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGiveGiftSecondSureAwakeSystem : AwakeSystem<FUIGiveGiftSecondSure, GObject>
	{
		public override void Awake(FUIGiveGiftSecondSure self, FairyGUI.GObject go)
		{
			// Forwards the object supplied to ComponentFactory.Create, so the instance Awake does
			// all the binding.
			self.Awake(go);
		}
	}


	public sealed class FUIGiveGiftSecondSure: FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "GiveGiftSecondSure";
        public FairyGUI.GComponent self;
		public FairyGUI.Controller State;
		public FUIWindow_OneButton BaseWindow;
		public FairyGUI.GTextField PlayerInfo;
		public FairyGUI.GTextField Gold;
		public FairyGUI.GTextInput inputText;
		public FairyGUI.GGroup Have_Pwd;
		public FairyGUI.Transition Open;
		public FairyGUI.Transition Close;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGiveGiftSecondSure CreateInstance()
		{
			return ComponentFactory.Create<FUIGiveGiftSecondSure, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIGiveGiftSecondSure> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUIGiveGiftSecondSure> tcs = new ETTaskCompletionSource<FUIGiveGiftSecondSure> ();
			// The wrapper reaches the task only after FairyGUI's callback has created and awakened
			// it.
			CreateGObjectAsync((go) =>{
				 tcs.SetResult(ComponentFactory.Create<FUIGiveGiftSecondSure, GObject>(go));
            });
            return tcs.Task;
		}
		
		public static FUIGiveGiftSecondSure Create(GObject go)
		{
			return ComponentFactory.Create<FUIGiveGiftSecondSure, GObject>(go);
		}

		public static FUIGiveGiftSecondSure GetFromPool(GObject go)
		{
			// Looks up a wrapper already attached to go, so one object maps to one instance, and
			// creates one only when the lookup finds none.
			FUIGiveGiftSecondSure child = GObjectHelper.Get<FUIGiveGiftSecondSure>(go);
			if (child == null)
			{
				child = Create(go);
			}
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object means no registration, so GetFromPool cannot find this entity later.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			// When no name was assigned, the id becomes the name; for example, Id 42 gives "42".
			if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
			
			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			// The controller and both transitions come from the component's own controller and
			// transition lists, not from its children; only BaseWindow gets a wrapper.
			if (com!=null)
			{
				{ this.State = com.GetController("State"); }
				{ this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow")); }
				{ this.PlayerInfo = (FairyGUI.GTextField) com.GetChild("PlayerInfo"); }
				{ this.Gold = (FairyGUI.GTextField) com.GetChild("Gold"); }
				{ this.inputText = (FairyGUI.GTextInput) com.GetChild("inputText"); }
				{ this.Have_Pwd = (FairyGUI.GGroup) com.GetChild("Have_Pwd"); }
				{ this.Open = com.GetTransition("Open"); }
				{ this.Close = com.GetTransition("Close"); }
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Unregistering after base disposal keeps GetFromPool from reviving this disposed
			// instance.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;

			// Controllers, text fields, the group and the transitions are plain FairyGUI
			// references and are only nulled; BaseWindow alone is disposed.
			this.State = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.PlayerInfo = null;
			this.Gold = null;
			this.inputText = null;
			this.Have_Pwd = null;
			this.Open = null;
			this.Close = null;
		}
	}
}
