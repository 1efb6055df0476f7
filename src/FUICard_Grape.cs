/*
 * Binds the Card_Grape component of the SweetBonanza FairyGUI package to an ET entity.
 * ComponentFactory passes the GObject to the AwakeSystem, which forwards it to Awake. Awake
 * registers the wrapper in GObjectHelper and caches the icon and win children. GetFromPool reuses
 * a registered wrapper before making a new one, and Dispose unregisters the wrapper before
 * clearing the cached fields.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_GrapeAwakeSystem : AwakeSystem<FUICard_Grape, GObject>
	{
		public override void Awake(FUICard_Grape self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_Grape : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_Grape";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_Grape CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Grape, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_Grape> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_Grape> tcs = new ETTaskCompletionSource<FUICard_Grape>();
            // The await below resumes only after this callback has completed the source with the
            // new wrapper.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Grape, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_Grape Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Grape, GObject>(go);
		}
		
				public static FUICard_Grape GetFromPool(GObject go)
		{
			// A wrapper registered by an earlier Awake is reused, so one GObject keeps one
			// wrapper.
			var ui = GObjectHelper.Get<FUICard_Grape>(go);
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
			// If the GObject is not a GComponent, this cast throws.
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
			// Must come before self is set to null, because the mapping is removed by that
			// reference.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
