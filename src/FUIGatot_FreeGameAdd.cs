/*
 * Wraps the Gatot_FreeGameAdd layout of the Slots_Gatot@GatotGame package as an ET component. The
 * static factories build or reuse the FairyGUI object and pass it to ComponentFactory. Awake binds
 * the named children, the show and hide transitions and the nested skip button, and Dispose
 * releases them. GObjectHelper keeps the link from object to wrapper between Awake and Dispose,
 * and GetFromPool relies on that link.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	// 自动生成，禁止手动修改
	public sealed class FUIGatot_FreeGameAdd: FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_FreeGameAdd";
		public GComponent self;
		public GLoader3D Spine;
		public GImage center;
		public GTextField Times;
		public GImage bottom;
		public GImage top;
		public GImage tip;
		public FUIBtn_SkipWin Btn_Skin;
		public Transition show;
		public Transition hide;

		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_FreeGameAdd CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_FreeGameAdd, GObject>( CreateGObject());
		}

		public static async ETModel.ETTask<FUIGatot_FreeGameAdd> CreateInstanceAsync(Entity domain)
		{
    		ETTaskCompletionSource<FUIGatot_FreeGameAdd> tcs = new ETTaskCompletionSource<FUIGatot_FreeGameAdd>();
			// The wrapper is built inside the callback, so the awaited task completes only after
			// FairyGUI has delivered the object.
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGatot_FreeGameAdd, GObject>(go));
				return;
			} );
			return await tcs.Task;
		}
		public static FUIGatot_FreeGameAdd Create(GObject go)
		{
			return ComponentFactory.Create<FUIGatot_FreeGameAdd, GObject>( go);
		}
		public static FUIGatot_FreeGameAdd GetFromPool(GObject go)
        {
            // Reuses the wrapper that an earlier Awake registered for this object, and creates one
            // only when none is found; both paths then set isFromFGUIPool.
            FUIGatot_FreeGameAdd fui = GObjectHelper.Get<FUIGatot_FreeGameAdd>(go);
            if (fui == null)
            {
                fui = ComponentFactory.Create<FUIGatot_FreeGameAdd, GObject>(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
		
		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves the wrapper unbound, and GObject, Name and all child fields
			// stay as they were.
			if (go == null)
			{ 
				return;
			}
			this.GObject = go;
			// 如果没有设置Name，那么就用Id代替
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			this.self = (FairyGUI.GComponent)go;
			// Registers the link from object to wrapper that GetFromPool looks up and Dispose
			// removes.
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
				this.center = (FairyGUI.GImage)com.GetChild("center");
				this.Times = (FairyGUI.GTextField)com.GetChild("Times");
				this.bottom = (FairyGUI.GImage)com.GetChild("bottom");
				this.top = (FairyGUI.GImage)com.GetChild("top");
				this.tip = (FairyGUI.GImage)com.GetChild("tip");
				// The button gets its own wrapper component, so Dispose must release it
				// separately.
				this.Btn_Skin = FUIBtn_SkipWin.Create(com.GetChild("Btn_Skin"));
				this.show = com.GetTransition("show");
				this.hide = com.GetTransition("hide");
			}
			else
			{ 
				return;
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
			// Unregistering keeps GetFromPool from returning this disposed wrapper for the same
			// object.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Spine = null;
			this.center = null;
			this.Times = null;
			this.bottom = null;
			this.top = null;
			this.tip = null;
			this.Btn_Skin.Dispose();
			this.Btn_Skin = null;
			this.show = null;
			this.hide = null;
		}
	}
}
