/*
 * Wraps the Gatot_Left_Menu layout as an ET component that holds two nested button wrappers, one
 * to buy a free game and one to upgrade it. The factories supply the FairyGUI object.
 * ComponentFactory.Create triggers the AwakeSystem, and Awake then binds both buttons by child
 * name. Dispose disposes both button components and unregisters the menu.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_Left_MenuAwakeSystem : AwakeSystem<FUIGatot_Left_Menu, GObject>
	{
		public override void Awake(FUIGatot_Left_Menu self, GObject go)
		{
			// Passes the object from ComponentFactory.Create into the instance Awake.
			self.Awake(go);
		}
	}
	// 自动生成，禁止手动修改
	public sealed class FUIGatot_Left_Menu: FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Left_Menu";
		public GComponent self;
		public FUIBtn_Gatot_BuyFreeGame Btn_BuyFree;
		public FUIBtn_Gatot_UpFreeGame Btn_UpFree;

		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Left_Menu CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Left_Menu, GObject>( CreateGObject());
		}

		public static async ETModel.ETTask<FUIGatot_Left_Menu> CreateInstanceAsync(Entity domain)
		{
    		ETTaskCompletionSource<FUIGatot_Left_Menu> tcs = new ETTaskCompletionSource<FUIGatot_Left_Menu>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGatot_Left_Menu, GObject>(go));
				return;
			} );
			return await tcs.Task;
		}
		public static FUIGatot_Left_Menu Create(GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Left_Menu, GObject>( go);
		}
		public static FUIGatot_Left_Menu GetFromPool(GObject go)
        {
            FUIGatot_Left_Menu fui = GObjectHelper.Get<FUIGatot_Left_Menu>(go);
            if (fui == null)
            {
                // Creates a wrapper only when none is registered for this object.
                fui = ComponentFactory.Create<FUIGatot_Left_Menu, GObject>(go);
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
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// Each button becomes its own wrapper component via its Create, so it has its own
				// lifetime.
				this.Btn_BuyFree = FUIBtn_Gatot_BuyFreeGame.Create(com.GetChild("Btn_BuyFree"));
				this.Btn_UpFree = FUIBtn_Gatot_UpFreeGame.Create(com.GetChild("Btn_UpFree"));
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

			// Base disposal first, then the GObjectHelper entry is removed.
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			// The nested buttons are disposed before their fields are nulled, or they would remain
			// alive and unreachable.
			this.Btn_BuyFree.Dispose();
			this.Btn_BuyFree = null;
			this.Btn_UpFree.Dispose();
			this.Btn_UpFree = null;
		}
	}
}
