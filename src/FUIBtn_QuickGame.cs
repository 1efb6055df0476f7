/*
 * Binds the "Btn_QuickGame" button of the "Room" package to a wrapper whose fields reach the
 * button and its "spine_anim" loader. Each creation path hands a FairyGUI object to
 * ComponentFactory, whose awake step calls Awake. Awake records the object-to-wrapper pair in
 * GObjectHelper, GetFromPool reads that pair back, and Dispose removes it and clears the fields.
 */
using System.Collections.Generic;
using UnityEngine;
using FairyGUI;
using DG.Tweening;
using System.IO;

namespace ETHotfix
{
	[ETModel.ObjectSystem]
	public class FUIBtn_QuickGameAwakeSystem : AwakeSystem<FUIBtn_QuickGame, FairyGUI.GObject>
	{
		public override void Awake(FUIBtn_QuickGame self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIBtn_QuickGame : FUI
	{
		public const string UIPackageName = "Room";
		public const string UIResName = "Btn_QuickGame";
		public FairyGUI.GButton self;
		public FairyGUI.GLoader3D spine_anim;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		public static FUIBtn_QuickGame CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_QuickGame, FairyGUI.GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUIBtn_QuickGame> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIBtn_QuickGame> tcs = new ETModel.ETTaskCompletionSource<FUIBtn_QuickGame>();
			// The task completes only when FairyGUI runs this callback, so awaiting it waits until
			// the asset object exists.
			CreateGObjectAsync((go) => {
				tcs.SetResult(ComponentFactory.Create<FUIBtn_QuickGame, FairyGUI.GObject>(go));;
			});
			return tcs.Task;
		}

		public static FUIBtn_QuickGame Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUIBtn_QuickGame, FairyGUI.GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper already registered for go when there is one, so the same object does
		/// not get a second wrapper; the pool flag is set on either path.
		/// </summary>
		public static FUIBtn_QuickGame GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUIBtn_QuickGame>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);
			var comp = go.asCom;
			if (comp != null)
			{
				spine_anim = (FairyGUI.GLoader3D)comp.GetChild("spine_anim");
			}
		}

		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose();//ui
							
			GObjectHelper.Remove(self);
			self = null;
			spine_anim = null;
		}
	}
}
