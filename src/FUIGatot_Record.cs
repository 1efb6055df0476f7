/*
 * Wraps the Gatot_Record layout as an ET component whose only child is a nested
 * FUIGatot_RecordMain wrapper named main. Object creation, pooled lookup and ComponentFactory
 * wiring follow the same path as the other wrappers: the AwakeSystem calls Awake, which registers
 * the object and binds main. Dispose disposes main and unregisters the object.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_RecordAwakeSystem : AwakeSystem<FUIGatot_Record, GObject>
	{
		public override void Awake(FUIGatot_Record self, GObject go)
		{
			// Reached through ComponentFactory.Create with the GObject.
			self.Awake(go);
		}
	}
	// 自动生成，禁止手动修改
	public sealed class FUIGatot_Record: FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_Record";
		public GComponent self;
		public FUIGatot_RecordMain main;

		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_Record CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_Record, GObject>( CreateGObject());
		}

		public static async ETModel.ETTask<FUIGatot_Record> CreateInstanceAsync(Entity domain)
		{
    		ETTaskCompletionSource<FUIGatot_Record> tcs = new ETTaskCompletionSource<FUIGatot_Record>();
			CreateGObjectAsync((go) =>
			{
				// The task result is set from inside FairyGUI's creation callback.
				tcs.SetResult(ComponentFactory.Create<FUIGatot_Record, GObject>(go));
				return;
			} );
			return await tcs.Task;
		}
		public static FUIGatot_Record Create(GObject go)
		{
			return ComponentFactory.Create<FUIGatot_Record, GObject>( go);
		}
		public static FUIGatot_Record GetFromPool(GObject go)
        {
            FUIGatot_Record fui = GObjectHelper.Get<FUIGatot_Record>(go);
            if (fui == null)
            {
                // A miss in GObjectHelper makes a fresh wrapper.
                fui = ComponentFactory.Create<FUIGatot_Record, GObject>(go);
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
				// main is built through FUIGatot_RecordMain.Create, which gives it its own Awake
				// and lifetime.
				this.main = FUIGatot_RecordMain.Create(com.GetChild("main"));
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
			GObjectHelper.Remove(this.self);
			this.self = null;
			// The nested wrapper needs its own Dispose, because clearing the field alone would not
			// release it.
			this.main.Dispose();
			this.main = null;
		}
	}
}
