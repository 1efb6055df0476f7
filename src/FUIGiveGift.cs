/*
 * Wraps the GiveGift package's top-level GiveGift window and binds its parts: a State controller,
 * a base window, four tab buttons and four content panels. Each factory funnels a FairyGUI object
 * through ComponentFactory into the AwakeSystem, which calls Awake. Awake registers the pair in
 * GObjectHelper and builds a wrapper for each panel, so the panels bind their own children;
 * GiveGift and GetGift, for example, bind their lists. Dispose unregisters the window and disposes
 * every nested wrapper.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGiveGiftAwakeSystem : AwakeSystem<FUIGiveGift, GObject>
	{
		public override void Awake(FUIGiveGift self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}


	public sealed class FUIGiveGift: FUI
	{
		public const string UIPackageName = "GiveGift";
		public const string UIResName = "GiveGift";
        public FairyGUI.GComponent self;
		public FairyGUI.Controller State;
		public FUIBaseWindow BaseWindow;
		public FUIBtn_GiveGift_Tab Btn_GiveGift;
		public FUIBtn_GiveGift_Tab Btn_GetGift;
		public FUIBtn_GiveGift_Tab Btn_Record;
		public FUIBtn_GiveGift_Tab Btn_PayCode;
		public FUIGiveGift_Center GiveGift;
		public FUIGetGift_Center GetGift;
		public FUIRecord_Center Record;
		public FUIPayCode PayCode;
		private static GObject CreateGObject()
		{
			// Uses literal strings equal to UIPackageName and UIResName, so editing those
			// constants does not change what is created here or in the async variant.
			return UIPackage.CreateObject("GiveGift", "GiveGift");
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync("GiveGift", "GiveGift", result);
		}

		public static FUIGiveGift CreateInstance()
		{
			return ComponentFactory.Create<FUIGiveGift, GObject>(CreateGObject());
		}
		
		public static ETTask<FUIGiveGift> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUIGiveGift> tcs = new ETTaskCompletionSource<FUIGiveGift> ();
			// The task is resolved from FairyGUI's creation callback with a wrapper that has
			// already been awakened.
			CreateGObjectAsync((go) =>{
				 tcs.SetResult(ComponentFactory.Create<FUIGiveGift, GObject>(go));
            });
            return tcs.Task;
		}
		
		public static FUIGiveGift Create(GObject go)
		{
			return ComponentFactory.Create<FUIGiveGift, GObject>(go);
		}

		public static FUIGiveGift GetFromPool(GObject go)
		{
			// Returns the wrapper already registered for go when there is one; otherwise it
			// creates one, which registers itself. isFromFGUIPool is set on both paths.
			FUIGiveGift child = GObjectHelper.Get<FUIGiveGift>(go);
			if (child == null)
			{
				child = Create(go);
			}
			child.isFromFGUIPool = true;
			return child;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves the controller, tabs and panels all unset.
			if (go == null)
			{
				return;
			}
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
            {
                this.Name = this.Id.ToString();
            }
			
			// The cast throws for an object that isn't a GComponent, so only components reach the
			// registration and binding.
			self = (FairyGUI.GComponent) go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			// State comes from the component's controllers rather than its children. Each tab
			// button and panel is wrapped through its own Create, so building this window also
			// builds every panel's bindings.
			if (com!=null)
			{
				{ this.State = com.GetController("State"); }
				{ this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow")); }
				{ this.Btn_GiveGift = FUIBtn_GiveGift_Tab.Create(com.GetChild("Btn_GiveGift")); }
				{ this.Btn_GetGift = FUIBtn_GiveGift_Tab.Create(com.GetChild("Btn_GetGift")); }
				{ this.Btn_Record = FUIBtn_GiveGift_Tab.Create(com.GetChild("Btn_Record")); }
				{ this.Btn_PayCode = FUIBtn_GiveGift_Tab.Create(com.GetChild("Btn_PayCode")); }
				{ this.GiveGift = FUIGiveGift_Center.Create(com.GetChild("GiveGift")); }
				{ this.GetGift = FUIGetGift_Center.Create(com.GetChild("GetGift")); }
				{ this.Record = FUIRecord_Center.Create(com.GetChild("Record")); }
				{ this.PayCode = FUIPayCode.Create(com.GetChild("PayCode")); }
			}
		}
		
		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// The IsDisposed check above stops a second call from disposing the children again.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;

			// The controller has no wrapper and is only cleared, whereas each button and panel
			// wrapper is disposed, which runs its own Dispose chain.
			this.State = null;
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.Btn_GiveGift.Dispose();
			this.Btn_GiveGift = null;
			this.Btn_GetGift.Dispose();
			this.Btn_GetGift = null;
			this.Btn_Record.Dispose();
			this.Btn_Record = null;
			this.Btn_PayCode.Dispose();
			this.Btn_PayCode = null;
			this.GiveGift.Dispose();
			this.GiveGift = null;
			this.GetGift.Dispose();
			this.GetGift = null;
			this.Record.Dispose();
			this.Record = null;
			this.PayCode.Dispose();
			this.PayCode = null;
		}
	}
}
