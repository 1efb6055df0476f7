/*
 * Binds the Card_Watermelon component of the SweetBonanza FairyGUI package to an ET entity. The
 * creators build or accept the GObject and route it through ComponentFactory, and the AwakeSystem
 * calls Awake. Awake registers the wrapper in GObjectHelper and caches the icon and win children.
 * GetFromPool reuses a registered wrapper, and Dispose removes the registration once, guarded by
 * IsDisposed.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_WatermelonAwakeSystem : AwakeSystem<FUICard_Watermelon, GObject>
	{
		public override void Awake(FUICard_Watermelon self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_Watermelon : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_Watermelon";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_Watermelon CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Watermelon, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_Watermelon> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_Watermelon> tcs = new ETTaskCompletionSource<FUICard_Watermelon>();
            // The awaiting caller resumes when this callback completes the source with the created
            // wrapper.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Watermelon, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_Watermelon Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Watermelon, GObject>(go);
		}
		
				public static FUICard_Watermelon GetFromPool(GObject go)
		{
			// Returns the wrapper that Awake registered on this GObject, so the GObject does not
			// get a second entity.
			var ui = GObjectHelper.Get<FUICard_Watermelon>(go);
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
			// The cast throws when the GObject is not a GComponent.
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
			// Needs self, so this comes before self is set to null.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
