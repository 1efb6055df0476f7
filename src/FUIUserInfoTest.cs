/*
 * Wraps the CommonOutGame UserInfoTest panel. It holds a nested base window, text inputs paired
 * with buttons for gold, VIP exp, level exp and a type/value pair, and a clear-guest button. Awake
 * binds every child by name and registers the component with GObjectHelper. No click handlers are
 * attached here, so the code that uses the panel reads the inputs and wires up the buttons.
 * Dispose disposes the nested window wrapper that Awake created and only clears the references to
 * the other children.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIUserInfoTestAwakeSystem : AwakeSystem<FUIUserInfoTest, GObject> 
	{
		public override void Awake(FUIUserInfoTest self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIUserInfoTest : FUI
	{
		public const string UIPackageName = "CommonOutGame";
		public const string UIResName = "UserInfoTest";
		public GComponent self;
		public FUIBaseWindow BaseWindow;
		public GTextInput input_Gold;
		public GButton Btn_ChangeGold;
		public GTextInput input_VipExp;
		public GButton Btn_ChangeVipExp;
		public GButton Btn_ClearGuest;
		public GTextInput input_LvExp;
		public GButton Btn_ChangLv;
		public GTextInput input_DefineType;
		public GTextInput input_Define;
		public GButton Btn_Define;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIUserInfoTest CreateInstance()
		{
			return ComponentFactory.Create<FUIUserInfoTest, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIUserInfoTest> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIUserInfoTest> tcs = new ETTaskCompletionSource<FUIUserInfoTest>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIUserInfoTest, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIUserInfoTest Create(GObject go)
		{
			return ComponentFactory.Create<FUIUserInfoTest, GObject>(go, false);
		}

		/// <summary>
		/// Returns the wrapper registered for go, or binds a new one when there is none, and in
		/// both cases marks it as taken from the pool.
		/// </summary>
		public static FUIUserInfoTest GetFromPool(GObject go)
		{
			FUIUserInfoTest fui = GObjectHelper.Get<FUIUserInfoTest>(go);
			if (fui == null)
			{
				fui = FUIUserInfoTest.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public  void Awake(GObject go)
		{			
			if (go == null) 
			{ 
				return ; 
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				// An empty or whitespace-only Name becomes the Id as text, so Id 1234 gives
				// "1234".
				Name = Id.ToString();
			}
			
			// A go that is not a component throws here, before registration or any child lookup.
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// The base window wrapper is made with Create, so it is a fresh entity owned by
				// this panel.
				this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				// Each input and button is cast directly from GetChild, so a child whose type
				// differs from the design throws InvalidCastException.
				this.input_Gold = (FairyGUI.GTextInput)com.GetChild("input_Gold");
				this.Btn_ChangeGold = (FairyGUI.GButton)com.GetChild("Btn_ChangeGold");
				this.input_VipExp = (FairyGUI.GTextInput)com.GetChild("input_VipExp");
				this.Btn_ChangeVipExp = (FairyGUI.GButton)com.GetChild("Btn_ChangeVipExp");
				this.Btn_ClearGuest = (FairyGUI.GButton)com.GetChild("Btn_ClearGuest");
				this.input_LvExp = (FairyGUI.GTextInput)com.GetChild("input_LvExp");
				this.Btn_ChangLv = (FairyGUI.GButton)com.GetChild("Btn_ChangLv");
				this.input_DefineType = (FairyGUI.GTextInput)com.GetChild("input_DefineType");
				this.input_Define = (FairyGUI.GTextInput)com.GetChild("input_Define");
				this.Btn_Define = (FairyGUI.GButton)com.GetChild("Btn_Define");
			}
		}
		
        public override void Dispose()
        {
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			// The nested window is disposed before its reference is cleared; the plain children
			// are only unreferenced.
			this.BaseWindow .Dispose();
			this.BaseWindow  = null;
			this.input_Gold  = null;
			this.Btn_ChangeGold  = null;
			this.input_VipExp  = null;
			this.Btn_ChangeVipExp  = null;
			this.Btn_ClearGuest  = null;
			this.input_LvExp  = null;
			this.Btn_ChangLv  = null;
			this.input_DefineType  = null;
			this.input_Define  = null;
			this.Btn_Define  = null;
		}
	}
}
