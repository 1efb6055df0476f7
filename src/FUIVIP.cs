/*
 * Binds the VIP component from the VIP package to an ET entity and caches its controller, buttons,
 * text fields, groups and four nested wrappers. Creation paths get a GObject and pass it to
 * ComponentFactory.Create. Awake then registers the pair with GObjectHelper, looks up each listed
 * child by name, and builds FUIBtn_VIP_Right, FUIBtn_VIP_Left, FUIVIP_Progress and FUIItem_VipLv
 * around their children. Dispose removes the registration, disposes those nested wrappers and
 * nulls each cached field.
 */
using System;
using System.Collections.Generic;
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	public sealed class FUIVIP : FUI
	{
		public const string UIPackageName = "VIP";
		public const string UIResName = "VIP";
		
		public FairyGUI.GComponent self;
		public FairyGUI.Controller Collect_State;
		public FairyGUI.GLoader VIP_Icon;
		public FairyGUI.GTextField icon_tip;
		public FairyGUI.GGroup Award_Icon;
		public FairyGUI.GTextField VIPGold_Text;
		public FairyGUI.GButton Btn_Collect;
		public FairyGUI.GImage CantCollect;
		public FUIBtn_VIP_Right Btn_Right;
		public FUIBtn_VIP_Left Btn_Left;
		public FairyGUI.GButton Btn_Buy;
		public FairyGUI.GButton closeButton;
		public FUIVIP_Progress VIP_Progress;
		public FUIItem_VipLv VIP_Lv;
		public FairyGUI.GButton Btn_Help;
		public FairyGUI.GTextField VIP_Explain_Text;
		public FairyGUI.GTextField Current_VipLv_Text;
		public FairyGUI.GTextField Benefit_1;
		public FairyGUI.GTextField GiviGift_Text;
		public FairyGUI.GTextField Benefit_2;
		public FairyGUI.GTextField Relief_Text;
		public FairyGUI.GTextField Benefit_3;
		public FairyGUI.GTextField OnLine_Text;
		public FairyGUI.GTextField Benefit_4;
		public FairyGUI.GTextField ServiceCharge_Text;
		public FairyGUI.GTextField Benefit_5;
		public FairyGUI.GTextField KeepGold_Text;
		public FairyGUI.GTextField Benefit_6;
		public FairyGUI.GTextField Benefit_7;
		public FairyGUI.GTextField Benefit_8;
		public FairyGUI.GTextField Help_Text;
		public FairyGUI.GGroup Help;
		private static FairyGUI.GObject CreateGObject()
		{
			// These literals repeat UIPackageName and UIResName instead of referencing them, so
			// editing the constants does not change what CreateGObject or CreateGObjectAsync load.
			var ret = FairyGUI.UIPackage.CreateObject("VIP","VIP");
			return ret;
		}
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync("VIP","VIP",result);
		}
		/// <summary>
		/// 创建一个新实例
		/// </summary>
		public static FUIVIP CreateInstance()
		{
			return ComponentFactory.Create<FUIVIP, FairyGUI.GObject>(CreateGObject(),false);
		}
		public static async ETModel.ETTask<FUIVIP> CreateInstanceAsync(Entity domain)
		{
			// The awaited task finishes only when the FairyGUI callback runs and the wrapper has
			// been created from the delivered object.
			ETModel.ETTaskCompletionSource<FUIVIP> tcs = new ETModel.ETTaskCompletionSource<FUIVIP>();
			CreateGObjectAsync((FairyGUI.GObject go) => {
				tcs.SetResult(ComponentFactory.Create<FUIVIP, FairyGUI.GObject>(go,false));
			});
			return await tcs.Task;
		}
		
		public static FUIVIP Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIVIP, FairyGUI.GObject>(go,false);
		}
		
		public static FUIVIP GetFromPool(FairyGUI.GObject go)
		{
			// Looks for a wrapper already registered for go, and creates a new one only when that
			// lookup returns null. Both outcomes are flagged isFromFGUIPool.
			var ret = GObjectHelper.Get<FUIVIP>(go);
			if (ret == null)
			{
				ret = FUIVIP.Create(go);
			}
			ret.isFromFGUIPool = true;
			return ret;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if(go == null)
				return ;
			this.GObject = go;

			// A blank or whitespace-only Name is replaced by the entity Id as text, so Id 42 gives
			// the name "42".
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// The direct cast throws InvalidCastException if go is not a GComponent. The
			// GObjectHelper entry is keyed by this component and is removed again in Dispose.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if(com != null)
			{
				// Children are found by name. A missing name leaves its field null, because
				// casting a null child succeeds, but a child of another type makes the cast throw.
				this.Collect_State = com.GetController("Collect_State");
				this.VIP_Icon = (FairyGUI.GLoader)com.GetChild("VIP_Icon");
				this.icon_tip = (FairyGUI.GTextField)com.GetChild("icon_tip");
				this.Award_Icon = (FairyGUI.GGroup)com.GetChild("Award_Icon");
				this.VIPGold_Text = (FairyGUI.GTextField)com.GetChild("VIPGold_Text");
				this.Btn_Collect = (FairyGUI.GButton)com.GetChild("Btn_Collect");
				this.CantCollect = (FairyGUI.GImage)com.GetChild("CantCollect");
				// The nested wrappers are built through their own Create methods. Each one is
				// therefore a separate entity that this wrapper holds and must dispose itself.
				this.Btn_Right = FUIBtn_VIP_Right.Create(com.GetChild("Btn_Right"));
				this.Btn_Left = FUIBtn_VIP_Left.Create(com.GetChild("Btn_Left"));
				this.Btn_Buy = (FairyGUI.GButton)com.GetChild("Btn_Buy");
				this.closeButton = (FairyGUI.GButton)com.GetChild("closeButton");
				this.VIP_Progress = FUIVIP_Progress.Create(com.GetChild("VIP_Progress"));
				this.VIP_Lv = FUIItem_VipLv.Create(com.GetChild("VIP_Lv"));
				this.Btn_Help = (FairyGUI.GButton)com.GetChild("Btn_Help");
				this.VIP_Explain_Text = (FairyGUI.GTextField)com.GetChild("VIP_Explain_Text");
				this.Current_VipLv_Text = (FairyGUI.GTextField)com.GetChild("Current_VipLv_Text");
				this.Benefit_1 = (FairyGUI.GTextField)com.GetChild("Benefit_1");
				this.GiviGift_Text = (FairyGUI.GTextField)com.GetChild("GiviGift_Text");
				this.Benefit_2 = (FairyGUI.GTextField)com.GetChild("Benefit_2");
				this.Relief_Text = (FairyGUI.GTextField)com.GetChild("Relief_Text");
				this.Benefit_3 = (FairyGUI.GTextField)com.GetChild("Benefit_3");
				this.OnLine_Text = (FairyGUI.GTextField)com.GetChild("OnLine_Text");
				this.Benefit_4 = (FairyGUI.GTextField)com.GetChild("Benefit_4");
				this.ServiceCharge_Text = (FairyGUI.GTextField)com.GetChild("ServiceCharge_Text");
				this.Benefit_5 = (FairyGUI.GTextField)com.GetChild("Benefit_5");
				this.KeepGold_Text = (FairyGUI.GTextField)com.GetChild("KeepGold_Text");
				this.Benefit_6 = (FairyGUI.GTextField)com.GetChild("Benefit_6");
				this.Benefit_7 = (FairyGUI.GTextField)com.GetChild("Benefit_7");
				this.Benefit_8 = (FairyGUI.GTextField)com.GetChild("Benefit_8");
				this.Help_Text = (FairyGUI.GTextField)com.GetChild("Help_Text");
				this.Help = (FairyGUI.GGroup)com.GetChild("Help");
			}
		}
		
		public override void Dispose()
		{
			if(this.IsDisposed)
				return;
			// base.Dispose runs first, and the IsDisposed check above turns later calls into
			// no-ops. The registration keyed by self is removed before self is cleared.
			base.Dispose();
			GObjectHelper.Remove(self);
			this.self = null;
			this.Collect_State = null;
			this.VIP_Icon = null;
			this.icon_tip = null;
			this.Award_Icon = null;
			this.VIPGold_Text = null;
			this.Btn_Collect = null;
			this.CantCollect = null;
			// The four nested wrappers are disposed before their references are dropped, because
			// this wrapper created them in Awake.
			this.Btn_Right.Dispose();
			this.Btn_Right = null;
			this.Btn_Left.Dispose();
			this.Btn_Left = null;
			this.Btn_Buy = null;
			this.closeButton = null;
			this.VIP_Progress.Dispose();
			this.VIP_Progress = null;
			this.VIP_Lv.Dispose();
			this.VIP_Lv = null;
			this.Btn_Help = null;
			this.VIP_Explain_Text = null;
			this.Current_VipLv_Text = null;
			this.Benefit_1 = null;
			this.GiviGift_Text = null;
			this.Benefit_2 = null;
			this.Relief_Text = null;
			this.Benefit_3 = null;
			this.OnLine_Text = null;
			this.Benefit_4 = null;
			this.ServiceCharge_Text = null;
			this.Benefit_5 = null;
			this.KeepGold_Text = null;
			this.Benefit_6 = null;
			this.Benefit_7 = null;
			this.Benefit_8 = null;
			this.Help_Text = null;
			this.Help = null;
		}
	}
}
