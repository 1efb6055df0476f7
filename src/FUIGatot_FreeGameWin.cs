/*
 * Wraps the Gatot_FreeGameWin layout as an ET component, with a gold field, a total-count field,
 * images, a Spine loader, a skip button and show/hide transitions. A factory makes or reuses the
 * FairyGUI object and passes it to ComponentFactory.Create. The AwakeSystem below forwards the
 * object to Awake, which binds the children by name. Dispose undoes that binding, including the
 * registration in GObjectHelper.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_FreeGameWinAwakeSystem : AwakeSystem<FUIGatot_FreeGameWin, GObject>
	{
		public override void Awake(FUIGatot_FreeGameWin self, GObject go)
		{
			// ComponentFactory.Create with a GObject argument lands here, so the instance Awake
			// runs before Create returns.
			self.Awake(go);
		}
	}
	// 自动生成，禁止手动修改
	public sealed class FUIGatot_FreeGameWin: FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_FreeGameWin";
		public GComponent self;
		public GLoader3D Spine;
		public GImage center;
		public GTextField Gold;
		public GTextField total_count_Text;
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

		public static FUIGatot_FreeGameWin CreateInstance()
		{
			// Builds the object synchronously from the package and resource constants, then wraps
			// it.
			return ComponentFactory.Create<FUIGatot_FreeGameWin, GObject>( CreateGObject());
		}

		public static async ETModel.ETTask<FUIGatot_FreeGameWin> CreateInstanceAsync(Entity domain)
		{
    		ETTaskCompletionSource<FUIGatot_FreeGameWin> tcs = new ETTaskCompletionSource<FUIGatot_FreeGameWin>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGatot_FreeGameWin, GObject>(go));
				return;
			} );
			return await tcs.Task;
		}
		public static FUIGatot_FreeGameWin Create(GObject go)
		{
			return ComponentFactory.Create<FUIGatot_FreeGameWin, GObject>( go);
		}
		public static FUIGatot_FreeGameWin GetFromPool(GObject go)
        {
            // Looks up a wrapper already tied to this object and creates one only on a miss.
            FUIGatot_FreeGameWin fui = GObjectHelper.Get<FUIGatot_FreeGameWin>(go);
            if (fui == null)
            {
                fui = ComponentFactory.Create<FUIGatot_FreeGameWin, GObject>(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
        }
		
		public void Awake(FairyGUI.GObject go)
		{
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
			// This is a direct cast, so an object that is not a GComponent throws here.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				this.Spine = (FairyGUI.GLoader3D)com.GetChild("Spine");
				this.center = (FairyGUI.GImage)com.GetChild("center");
				// Gold and total_count_Text are separate text fields, each found by its exact
				// child name.
				this.Gold = (FairyGUI.GTextField)com.GetChild("Gold");
				this.total_count_Text = (FairyGUI.GTextField)com.GetChild("total_count_Text");
				this.bottom = (FairyGUI.GImage)com.GetChild("bottom");
				this.top = (FairyGUI.GImage)com.GetChild("top");
				this.tip = (FairyGUI.GImage)com.GetChild("tip");
				// The skip button is a component in its own right, created through its own Create
				// and disposed explicitly below.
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
			// This guard turns a repeated Dispose into a no-op.
			if (this.IsDisposed)
			{
				return;
			}

			base.Dispose();
			// Removing the registration keeps GetFromPool from handing back this disposed wrapper.
			GObjectHelper.Remove(this.self);
			this.self = null;
			this.Spine = null;
			this.center = null;
			this.Gold = null;
			this.total_count_Text = null;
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
