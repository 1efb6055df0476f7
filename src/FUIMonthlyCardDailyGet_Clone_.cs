/*
 * Wraps the MonthlyCardDailyGet view from the MonthlyCard package as an ET component. It exposes
 * the view's state controller, three FUIItem_MonthlyCard card entries and the get, go and close
 * buttons. Creation goes through ComponentFactory, whose awake system here forwards the GObject to
 * Awake. Awake registers the wrapper with GObjectHelper and resolves each child by name. Dispose
 * unregisters the wrapper and disposes the three card wrappers.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
    public class FUIMonthlyCardDailyGetAwakeSystem : AwakeSystem<FUIMonthlyCardDailyGet,FairyGUI.GObject>
    {
        public override void Awake(FUIMonthlyCardDailyGet self,FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIMonthlyCardDailyGet : FUI
	{
		public const string UIPackageName = "MonthlyCard";
		public const string UIResName = "MonthlyCardDailyGet";
		
	    public FairyGUI.GComponent self;
	    public FairyGUI.Controller state;
	    public FUIItem_MonthlyCard Card_3;
	    public FUIItem_MonthlyCard Card_2;
	    public FUIItem_MonthlyCard Card_1;
	    public FairyGUI.GButton Btn_Get;
	    public FairyGUI.GButton Btn_Go;
	    public FairyGUI.GButton closeButton;


		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIMonthlyCardDailyGet CreateInstance()
		{
	        return ComponentFactory.Create<FUIMonthlyCardDailyGet, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUIMonthlyCardDailyGet> CreateInstanceAsync(Entity domain)
        {
			ETTaskCompletionSource<FUIMonthlyCardDailyGet> tcs = new ETTaskCompletionSource<FUIMonthlyCardDailyGet>();
			// The await below resumes only after FairyGUI hands the created object to this
			// callback.
			CreateGObjectAsync(result =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMonthlyCardDailyGet, FairyGUI.GObject>(result));
			});
			return await tcs.Task;
		}

		public static FUIMonthlyCardDailyGet Create(FairyGUI.GObject go)
		{
            return ComponentFactory.Create<FUIMonthlyCardDailyGet, FairyGUI.GObject>(go);
		}

		public static FUIMonthlyCardDailyGet GetFromPool(FairyGUI.GObject go)
		{
			// Looks up a wrapper already bound to go, so repeated calls for one GObject share a
			// single component.
			FUIMonthlyCardDailyGet fui = GObjectHelper.Get<FUIMonthlyCardDailyGet>(go);
			if(fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            // go must derive from GComponent, or the cast throws InvalidCastException.
            self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if(com != null)
			{
				this.state = com.GetController("state");
				// Each card becomes its own FUIItem_MonthlyCard component bound to that child,
				// which is why Dispose must dispose all three.
				this.Card_3 = FUIItem_MonthlyCard.Create(com.GetChild("Card_3"));
				this.Card_2 = FUIItem_MonthlyCard.Create(com.GetChild("Card_2"));
				this.Card_1 = FUIItem_MonthlyCard.Create(com.GetChild("Card_1"));
				this.Btn_Get = (FairyGUI.GButton)com.GetChild("Btn_Get");
				this.Btn_Go = (FairyGUI.GButton)com.GetChild("Btn_Go");
				this.closeButton = (FairyGUI.GButton)com.GetChild("closeButton");
			}
		}
		
		public override void Dispose()
		{
            // Later calls stop here, so the cards are disposed only once.
            if (this.IsDisposed) return;
			base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            this.state = null;
			// Card wrappers are disposed before their references are cleared; the controller and
			// buttons are only dropped.
			this.Card_3.Dispose();
			this.Card_3 = null;
			this.Card_2.Dispose();
			this.Card_2 = null;
			this.Card_1.Dispose();
			this.Card_1 = null;
			this.Btn_Get = null;
			this.Btn_Go = null;
			this.closeButton = null;
        }
	}
}
