/*
 * Wraps the Card_BlueCandy component of the SweetBonanza FairyGUI package in an ET entity. The
 * static creators either build the GObject, synchronously or through a callback, or accept an
 * existing one, and each hands it to ComponentFactory. Awake registers the wrapper in
 * GObjectHelper and caches its icon and win children, and Dispose removes that registration.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public sealed partial class FUICard_BlueCandy : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_BlueCandy";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_BlueCandy CreateInstance()
		{
			return ComponentFactory.Create<FUICard_BlueCandy, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_BlueCandy> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_BlueCandy> tcs = new ETTaskCompletionSource<FUICard_BlueCandy>();
            // The await below resumes once this callback completes the source.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_BlueCandy, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_BlueCandy Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_BlueCandy, GObject>(go);
		}
		
				public static FUICard_BlueCandy GetFromPool(GObject go)
		{
			// Returns the wrapper an earlier Awake registered on this GObject, so the GObject is
			// not wrapped twice.
			var ui = GObjectHelper.Get<FUICard_BlueCandy>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;
		
		public void Awake(GObject go)
		{
			if (go == null)
			    return ;

			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			{
				var comp = go.asCom;
				if (comp != null)
				{
					icon = (FairyGUI.GImage)comp.GetChild("icon");
					win = (FairyGUI.GLoader3D)comp.GetChild("win");
				}
			}
		}

		public override void Dispose()
		{
		    if (IsDisposed)
		    {
		        return;
		    }
			base.Dispose();
			// Runs before self is nulled, because the mapping is removed by that reference.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
