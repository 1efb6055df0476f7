/*
 * Binds the MonthlyCard screen from the MonthlyCard package to an ET component. It holds typed
 * references to the three card panels' text fields, open and not-open groups and buy buttons, plus
 * the help and close buttons, a free-gold widget and transition t0. The static factories either
 * create the GObject (synchronously or through a FairyGUI callback) or take one that is given,
 * then hand it to ComponentFactory.Create. Awake looks up every reference by child name. Dispose
 * reverses that binding and tears down the nested wrappers Awake created.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	public sealed class FUIMonthlyCard : FUI
	{
		public const string UIPackageName = "MonthlyCard";
		public const string UIResName = "MonthlyCard";
		
	    public FairyGUI.GComponent self;
	    public FairyGUI.GTextField Card_1_Gold;
	    public FairyGUI.GTextField Card_1_DayGold;
	    public FairyGUI.GTextField Card_1_ReliefTimes;
	    public FairyGUI.GTextField Card_2_Gold;
	    public FairyGUI.GTextField Card_2_DayGold;
	    public FairyGUI.GTextField Card_2_ReliefTimes;
	    public FairyGUI.GTextField Card_2_Complement;
	    public FairyGUI.GTextField Card_1_vipExp;
	    public FairyGUI.GTextField Card_2_vipExp;
	    public FairyGUI.GTextField Card_3_Gold;
	    public FairyGUI.GTextField Card_3_DayGold;
	    public FairyGUI.GTextField Card_3_vipExp;
	    public FairyGUI.GTextField Card_1_ContinueTime;
	    public FUIBtn_Big_Green_Discount Btn_Buy_1;
	    public FairyGUI.GGroup Card_1_NoOpen;
	    public FairyGUI.GTextField Card_2_ContinueTime;
	    public FUIBtn_Big_Green_Discount Btn_Buy_2;
	    public FairyGUI.GGroup Card_2_NoOpen;
	    public FairyGUI.GTextField Card_3_ContinueTime;
	    public FUIBtn_Big_Green_Discount Btn_Buy_3;
	    public FairyGUI.GGroup Card_3_NoOpen;
	    public FairyGUI.GTextField Card_1_RemainingTime;
	    public FairyGUI.GGroup Card_1_Open;
	    public FairyGUI.GTextField Card_2_RemainingTime;
	    public FairyGUI.GGroup Card_2_Open;
	    public FairyGUI.GTextField Card_3_RemainingTime;
	    public FairyGUI.GGroup Card_3_Open;
	    public FairyGUI.GButton Btn_Help;
	    public FairyGUI.GButton closeButton;
	    public FUIFreeGold Btn_FreeGold;
	    public FairyGUI.Transition t0;
		
		private static FairyGUI.GObject CreateGObject()
		{
			// Uses the same package and resource names as UIPackageName and UIResName, written out
			// as literals.
			return FairyGUI.UIPackage.CreateObject("MonthlyCard", "MonthlyCard");
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync("MonthlyCard", "MonthlyCard", result);
		}

		public static FUIMonthlyCard CreateInstance()
		{
	        return ComponentFactory.Create<FUIMonthlyCard, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUIMonthlyCard> CreateInstanceAsync(Entity domain)
        {
			ETTaskCompletionSource<FUIMonthlyCard> tcs = new ETTaskCompletionSource<FUIMonthlyCard>();
			// The await below suspends until FairyGUI delivers the created object through this
			// callback, then returns the wrapper built from it.
			CreateGObjectAsync(result =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMonthlyCard, FairyGUI.GObject>(result));
			});
			return await tcs.Task;
		}

		public static FUIMonthlyCard Create(FairyGUI.GObject go)
		{
            return ComponentFactory.Create<FUIMonthlyCard, FairyGUI.GObject>(go);
		}

		public static FUIMonthlyCard GetFromPool(FairyGUI.GObject go)
		{
			// A wrapper already registered for go through GObjectHelper.Add is returned as is;
			// otherwise a new one is created, and in both cases isFromFGUIPool is set.
			FUIMonthlyCard fui = GObjectHelper.Get<FUIMonthlyCard>(go);
			if(fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			// A null go leaves every reference unset and skips registration.
			if (go == null) return;
			GObject = go;
			// Gives an unnamed component its numeric Id as its name, e.g. Id 1001 becomes "1001";
			// a name that is already set is kept.
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            self = (FairyGUI.GComponent)go;
			// Registration lets GetFromPool find this wrapper again from the same GObject.
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if(com != null)
			{
				// Each child is found by its name in the published component. A null result from
				// GetChild passes through the cast as null, while a child of another type makes
				// the cast throw InvalidCastException.
				this.Card_1_Gold = (FairyGUI.GTextField)com.GetChild("Card_1_Gold");
				this.Card_1_DayGold = (FairyGUI.GTextField)com.GetChild("Card_1_DayGold");
				this.Card_1_ReliefTimes = (FairyGUI.GTextField)com.GetChild("Card_1_ReliefTimes");
				this.Card_2_Gold = (FairyGUI.GTextField)com.GetChild("Card_2_Gold");
				this.Card_2_DayGold = (FairyGUI.GTextField)com.GetChild("Card_2_DayGold");
				this.Card_2_ReliefTimes = (FairyGUI.GTextField)com.GetChild("Card_2_ReliefTimes");
				this.Card_2_Complement = (FairyGUI.GTextField)com.GetChild("Card_2_Complement");
				this.Card_1_vipExp = (FairyGUI.GTextField)com.GetChild("Card_1_vipExp");
				this.Card_2_vipExp = (FairyGUI.GTextField)com.GetChild("Card_2_vipExp");
				this.Card_3_Gold = (FairyGUI.GTextField)com.GetChild("Card_3_Gold");
				this.Card_3_DayGold = (FairyGUI.GTextField)com.GetChild("Card_3_DayGold");
				this.Card_3_vipExp = (FairyGUI.GTextField)com.GetChild("Card_3_vipExp");
				this.Card_1_ContinueTime = (FairyGUI.GTextField)com.GetChild("Card_1_ContinueTime");
				// Buy buttons are wrapped in their own FUIBtn_Big_Green_Discount components rather
				// than kept as raw GObjects, so each has its own lifetime and must be disposed
				// separately.
				this.Btn_Buy_1 = FUIBtn_Big_Green_Discount.Create(com.GetChild("Btn_Buy_1"));
				this.Card_1_NoOpen = (FairyGUI.GGroup)com.GetChild("Card_1_NoOpen");
				this.Card_2_ContinueTime = (FairyGUI.GTextField)com.GetChild("Card_2_ContinueTime");
				this.Btn_Buy_2 = FUIBtn_Big_Green_Discount.Create(com.GetChild("Btn_Buy_2"));
				this.Card_2_NoOpen = (FairyGUI.GGroup)com.GetChild("Card_2_NoOpen");
				this.Card_3_ContinueTime = (FairyGUI.GTextField)com.GetChild("Card_3_ContinueTime");
				this.Btn_Buy_3 = FUIBtn_Big_Green_Discount.Create(com.GetChild("Btn_Buy_3"));
				this.Card_3_NoOpen = (FairyGUI.GGroup)com.GetChild("Card_3_NoOpen");
				this.Card_1_RemainingTime = (FairyGUI.GTextField)com.GetChild("Card_1_RemainingTime");
				this.Card_1_Open = (FairyGUI.GGroup)com.GetChild("Card_1_Open");
				this.Card_2_RemainingTime = (FairyGUI.GTextField)com.GetChild("Card_2_RemainingTime");
				this.Card_2_Open = (FairyGUI.GGroup)com.GetChild("Card_2_Open");
				this.Card_3_RemainingTime = (FairyGUI.GTextField)com.GetChild("Card_3_RemainingTime");
				this.Card_3_Open = (FairyGUI.GGroup)com.GetChild("Card_3_Open");
				this.Btn_Help = (FairyGUI.GButton)com.GetChild("Btn_Help");
				this.closeButton = (FairyGUI.GButton)com.GetChild("closeButton");
				// The free-gold widget is likewise wrapped as a separate FUIFreeGold component.
				this.Btn_FreeGold = FUIFreeGold.Create(com.GetChild("Btn_FreeGold"));
				this.t0 = com.GetTransition("t0");
			}
		}
		
		public override void Dispose()
		{
            // Repeated Dispose calls return here, so the nested wrappers are torn down only once.
            if (this.IsDisposed) return;
			base.Dispose();
            // Unregisters self so GetFromPool no longer hands back this disposed wrapper for the
            // same GObject.
            GObjectHelper.Remove(self);
            self = null;
            this.Card_1_Gold = null;
			this.Card_1_DayGold = null;
			this.Card_1_ReliefTimes = null;
			this.Card_2_Gold = null;
			this.Card_2_DayGold = null;
			this.Card_2_ReliefTimes = null;
			this.Card_2_Complement = null;
			this.Card_1_vipExp = null;
			this.Card_2_vipExp = null;
			this.Card_3_Gold = null;
			this.Card_3_DayGold = null;
			this.Card_3_vipExp = null;
			this.Card_1_ContinueTime = null;
			// Nested wrappers are disposed before their fields are cleared; plain FairyGUI
			// references are only cleared, not destroyed.
			this.Btn_Buy_1.Dispose();
			this.Btn_Buy_1 = null;
			this.Card_1_NoOpen = null;
			this.Card_2_ContinueTime = null;
			this.Btn_Buy_2.Dispose();
			this.Btn_Buy_2 = null;
			this.Card_2_NoOpen = null;
			this.Card_3_ContinueTime = null;
			this.Btn_Buy_3.Dispose();
			this.Btn_Buy_3 = null;
			this.Card_3_NoOpen = null;
			this.Card_1_RemainingTime = null;
			this.Card_1_Open = null;
			this.Card_2_RemainingTime = null;
			this.Card_2_Open = null;
			this.Card_3_RemainingTime = null;
			this.Card_3_Open = null;
			this.Btn_Help = null;
			this.closeButton = null;
			this.Btn_FreeGold.Dispose();
			this.Btn_FreeGold = null;
			this.t0 = null;
        }
	}
}
