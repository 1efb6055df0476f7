/*
 * Wraps the Btn_VIP_Left button from the VIP package in an ET component, so hotfix code can reach
 * the button and its red-dot controller. Every creation path ends in ComponentFactory.Create, and
 * the Awake system below passes the GObject on to Awake. Awake binds this wrapper to the GObject
 * in GObjectHelper. GetFromPool uses that binding to reuse an existing wrapper, and Dispose
 * removes it again.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_VIP_LeftAwakeSystem : AwakeSystem<FUIBtn_VIP_Left, GObject>
	{
		public override void Awake(FUIBtn_VIP_Left self, GObject go)
		{
			// Forwards to the instance method, so all field binding happens in one place.
			self.Awake(go);
		}
	}
	public sealed class FUIBtn_VIP_Left: FUI
	{
		public const string UIPackageName = "VIP";
		public const string UIResName = "Btn_VIP_Left";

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


		public static FUIBtn_VIP_Left CreateInstance()
		{
			// Creates the GObject synchronously, so the package must already be loaded.
			return ComponentFactory.Create<FUIBtn_VIP_Left, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUIBtn_VIP_Left> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_VIP_Left> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_VIP_Left>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_VIP_Left, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIBtn_VIP_Left Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_VIP_Left, GObject>(go);
		}

		public static FUIBtn_VIP_Left GetFromPool(GObject go)
		{
			FUIBtn_VIP_Left ui = GObjectHelper.Get<FUIBtn_VIP_Left>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// Set on reused wrappers as well as new ones.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			// A null GObject leaves every field unset, and nothing is registered in GObjectHelper.
			if (go == null)
			{
				return;
			}
            
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
            
			// This is a direct cast, so a GObject that is not a GButton throws here.
			this.self = (GButton)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Stays null if the component has no controller with this name.
				RedDotControl = com.GetController("RedDotControl");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			RedDotControl = null;
		}
	}
}
