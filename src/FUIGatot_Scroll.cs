/*
 * Wraps the Gatot_Scroll layout as an ET component holding six nested FUIGatot_ScrollColumn
 * wrappers, cloumn_1 to cloumn_6. The factories supply the FairyGUI object.
 * ComponentFactory.Create runs the AwakeSystem, and Awake then registers the object and creates
 * one column wrapper per named child. Dispose disposes every column before clearing its field and
 * unregisters the object.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_ScrollAwakeSystem : AwakeSystem<FUIGatot_Scroll, GObject>
	{
		public override void Awake(FUIGatot_Scroll self, GObject go)
		{
			// Forwards the GObject given to ComponentFactory.Create into Awake.
			self.Awake(go);
		}
	}
	// 自动生成，禁止手动修改
	public sealed class FUIGatot_Scroll: FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Scroll";
		public GComponent self;
		public FUIGatot_ScrollColumn cloumn_1;
		public FUIGatot_ScrollColumn cloumn_2;
		public FUIGatot_ScrollColumn cloumn_3;
		public FUIGatot_ScrollColumn cloumn_4;
		public FUIGatot_ScrollColumn cloumn_5;
		public FUIGatot_ScrollColumn cloumn_6;

		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Scroll CreateInstance()
		{
			// Builds the object synchronously, then wraps it through ComponentFactory.
			return ComponentFactory.Create<FUIGatot_Scroll, GObject>( CreateGObject());
		}

		public static async ETModel.ETTask<FUIGatot_Scroll> CreateInstanceAsync(Entity domain)
		{
    		ETTaskCompletionSource<FUIGatot_Scroll> tcs = new ETTaskCompletionSource<FUIGatot_Scroll>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGatot_Scroll, GObject>(go));
				return;
			} );
			return await tcs.Task;
		}
		public static FUIGatot_Scroll Create(GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Scroll, GObject>( go);
		}
		public static FUIGatot_Scroll GetFromPool(GObject go)
        {
            // Reuses the registered wrapper when the object already has one.
            FUIGatot_Scroll fui = GObjectHelper.Get<FUIGatot_Scroll>(go);
            if (fui == null)
            {
                fui = ComponentFactory.Create<FUIGatot_Scroll, GObject>(go);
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
			// The cast throws if the object is not a GComponent.
			this.self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(this.self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// Each column child gets its own component via FUIGatot_ScrollColumn.Create, whose
				// AwakeSystem binds that column's layout.
				this.cloumn_1 = FUIGatot_ScrollColumn.Create(com.GetChild("cloumn_1"));
				this.cloumn_2 = FUIGatot_ScrollColumn.Create(com.GetChild("cloumn_2"));
				this.cloumn_3 = FUIGatot_ScrollColumn.Create(com.GetChild("cloumn_3"));
				this.cloumn_4 = FUIGatot_ScrollColumn.Create(com.GetChild("cloumn_4"));
				this.cloumn_5 = FUIGatot_ScrollColumn.Create(com.GetChild("cloumn_5"));
				this.cloumn_6 = FUIGatot_ScrollColumn.Create(com.GetChild("cloumn_6"));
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

			// Base disposal comes first, then the GObjectHelper entry is removed.
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			// Each column is disposed and then cleared, in order from cloumn_1 to cloumn_6.
			this.cloumn_1.Dispose();
			this.cloumn_1 = null;
			this.cloumn_2.Dispose();
			this.cloumn_2 = null;
			this.cloumn_3.Dispose();
			this.cloumn_3 = null;
			this.cloumn_4.Dispose();
			this.cloumn_4 = null;
			this.cloumn_5.Dispose();
			this.cloumn_5 = null;
			this.cloumn_6.Dispose();
			this.cloumn_6 = null;
		}
	}
}
