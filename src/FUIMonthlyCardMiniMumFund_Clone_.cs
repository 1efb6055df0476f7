/*
 * Wraps the MonthlyCardMiniMumFund view from the MonthlyCard package as an ET component. It
 * exposes the State controller, the block graph, the Spine 3D loader, the explain, Gold and Tip
 * text fields, and the close and go buttons. The awake system forwards the GObject given to
 * ComponentFactory into Awake, which caches these references by child name and registers the
 * wrapper with GObjectHelper. Dispose unregisters it and clears every reference, since none of
 * them are nested wrappers.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
    public class FUIMonthlyCardMiniMumFundAwakeSystem : AwakeSystem<FUIMonthlyCardMiniMumFund,FairyGUI.GObject>
    {
        public override void Awake(FUIMonthlyCardMiniMumFund self,FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIMonthlyCardMiniMumFund : FUI
	{
		public const string UIPackageName = "MonthlyCard";
		public const string UIResName = "MonthlyCardMiniMumFund";
		
	    public FairyGUI.GComponent self;
	    public FairyGUI.Controller State;
	    public FairyGUI.GGraph block;
	    public FairyGUI.GLoader3D Spine;
	    public FairyGUI.GTextField explain;
	    public FairyGUI.GTextField Gold;
	    public FairyGUI.GButton closeButton;
	    public FairyGUI.GButton Btn_Go;
	    public FairyGUI.GTextField Tip;


		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIMonthlyCardMiniMumFund CreateInstance()
		{
	        return ComponentFactory.Create<FUIMonthlyCardMiniMumFund, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUIMonthlyCardMiniMumFund> CreateInstanceAsync(Entity domain)
        {
			ETTaskCompletionSource<FUIMonthlyCardMiniMumFund> tcs = new ETTaskCompletionSource<FUIMonthlyCardMiniMumFund>();
			// The returned task completes only when FairyGUI invokes this callback, which creates
			// the wrapper from the delivered object.
			CreateGObjectAsync(result =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMonthlyCardMiniMumFund, FairyGUI.GObject>(result));
			});
			return await tcs.Task;
		}

		public static FUIMonthlyCardMiniMumFund Create(FairyGUI.GObject go)
		{
            return ComponentFactory.Create<FUIMonthlyCardMiniMumFund, FairyGUI.GObject>(go);
		}

		public static FUIMonthlyCardMiniMumFund GetFromPool(FairyGUI.GObject go)
		{
			// Reuses a wrapper already registered for go; isFromFGUIPool is set on reused and new
			// wrappers alike.
			FUIMonthlyCardMiniMumFund fui = GObjectHelper.Get<FUIMonthlyCardMiniMumFund>(go);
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
			// An empty or whitespace name is replaced by the Id as text, e.g. Id 42 yields "42".
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if(com != null)
			{
				// A name missing from the component makes GetChild return null, which the casts
				// pass through, so any of these fields can be null.
				this.State = com.GetController("State");
				this.block = (FairyGUI.GGraph)com.GetChild("block");
				this.Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
				this.explain = (FairyGUI.GTextField)com.GetChild("explain");
				this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				this.closeButton = (FairyGUI.GButton)com.GetChild("closeButton");
				this.Btn_Go = (FairyGUI.GButton)com.GetChild("Btn_Go");
				this.Tip = (FairyGUI.GTextField)com.GetChild("Tip");
			}
		}
		
		public override void Dispose()
		{
            if (this.IsDisposed) return;
			// Base disposal runs before unregistration and field clearing, and the guard above
			// stops repeat calls from doing either again.
			base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            this.State = null;
			this.block = null;
			this.Spine = null;
			this.explain = null;
			this.Gold = null;
			this.closeButton = null;
			this.Btn_Go = null;
			this.Tip = null;
        }
	}
}
