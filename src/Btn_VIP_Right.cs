/*
 * Same wrapper pattern as the left VIP button, here for Btn_VIP_Right. It exposes the GButton and
 * its RedDotControl controller. The GObjectHelper binding made in Awake is what GetFromPool looks
 * up and what Dispose removes.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_VIP_RightAwakeSystem : AwakeSystem<FUIBtn_VIP_Right, GObject>
	{
		public override void Awake(FUIBtn_VIP_Right self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBtn_VIP_Right: FUI
	{
		public const string UIPackageName = "VIP";
		public const string UIResName = "Btn_VIP_Right";

		public GButton self;
		public Controller RedDotControl;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		/// <summary>
		/// Synchronous path: the GObject is built first and then passed to ComponentFactory.Create,
		/// which runs Awake through the system above.
		/// </summary>
		public static FUIBtn_VIP_Right CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_VIP_Right, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUIBtn_VIP_Right> CreateInstanceAsync(Entity domain)
		{
			// The completion source turns FairyGUI's callback into an awaitable, and the task
			// finishes only when the callback runs.
			ETModel.ETTaskCompletionSource<FUIBtn_VIP_Right> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_VIP_Right>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_VIP_Right, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIBtn_VIP_Right Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_VIP_Right, GObject>(go);
		}

		public static FUIBtn_VIP_Right GetFromPool(GObject go)
		{
			// Returns the wrapper already bound to this GObject, so one GObject never gets two
			// wrappers through this path.
			FUIBtn_VIP_Right ui = GObjectHelper.Get<FUIBtn_VIP_Right>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
            
			GObject = go;
			// A blank name falls back to the entity Id; for example, Id 42 gives the name "42".
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
            
			this.self = (GButton)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				RedDotControl = com.GetController("RedDotControl");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Guarded by IsDisposed above, so a second Dispose returns early instead of removing
			// the binding twice.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			RedDotControl = null;
		}
	}
}
