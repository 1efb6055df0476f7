/*
 * Wraps the Gatot_RecordMain layout as an ET component whose only bound member is the transition
 * t0. The factories create or reuse the FairyGUI object. ComponentFactory.Create triggers the
 * AwakeSystem, which calls Awake to register the object and fetch t0. Dispose unregisters the
 * object and clears the fields.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIGatot_RecordMainAwakeSystem : AwakeSystem<FUIGatot_RecordMain, GObject>
	{
		public override void Awake(FUIGatot_RecordMain self, GObject go)
		{
			// Hands the object from ComponentFactory.Create to the instance Awake.
			self.Awake(go);
		}
	}
	// 自动生成，禁止手动修改
	public sealed class FUIGatot_RecordMain: FUI
	{
		public const string UIPackageName = "Slots_Gatot@GatotGame";
		public const string UIResName = "Gatot_RecordMain";
		public GComponent self;
		public Transition t0;

		private static GObject CreateGObject()
		{
    		return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			// FairyGUI calls the supplied callback with the created object.
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIGatot_RecordMain CreateInstance()
		{
			return ComponentFactory.Create<FUIGatot_RecordMain, GObject>( CreateGObject());
		}

		public static async ETModel.ETTask<FUIGatot_RecordMain> CreateInstanceAsync(Entity domain)
		{
    		ETTaskCompletionSource<FUIGatot_RecordMain> tcs = new ETTaskCompletionSource<FUIGatot_RecordMain>();
			CreateGObjectAsync((go) =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIGatot_RecordMain, GObject>(go));
				return;
			} );
			return await tcs.Task;
		}
		public static FUIGatot_RecordMain Create(GObject go)
		{
			return ComponentFactory.Create<FUIGatot_RecordMain, GObject>( go);
		}
		public static FUIGatot_RecordMain GetFromPool(GObject go)
        {
            FUIGatot_RecordMain fui = GObjectHelper.Get<FUIGatot_RecordMain>(go);
            if (fui == null)
            {
                // Only a miss in the lookup creates a new wrapper component.
                fui = ComponentFactory.Create<FUIGatot_RecordMain, GObject>(go);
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
				// t0 is looked up by exact name among this component's transitions.
				this.t0 = com.GetTransition("t0");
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

			// The IsDisposed guard above makes this run at most once per instance.
			base.Dispose();
			GObjectHelper.Remove(this.self);
			this.self = null;
			// Clearing the field drops the reference to the transition.
			this.t0 = null;
		}
	}
}
