/*
 * Connects the Card_RedCandy component of the SweetBonanza FairyGUI package to an ET entity. The
 * sync, async and existing-object creators all hand the GObject to ComponentFactory, and the
 * AwakeSystem routes it to Awake. Awake registers the wrapper under the GObject in GObjectHelper
 * and caches the icon and win children. Dispose unregisters the wrapper and clears those fields.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_RedCandyAwakeSystem : AwakeSystem<FUICard_RedCandy, GObject>
	{
		public override void Awake(FUICard_RedCandy self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_RedCandy : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_RedCandy";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_RedCandy CreateInstance()
		{
			return ComponentFactory.Create<FUICard_RedCandy, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_RedCandy> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_RedCandy> tcs = new ETTaskCompletionSource<FUICard_RedCandy>();
            // The await below waits for this callback, so the caller gets the wrapper only after
            // the object exists.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_RedCandy, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_RedCandy Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_RedCandy, GObject>(go);
		}
		
				public static FUICard_RedCandy GetFromPool(GObject go)
		{
			// One wrapper per GObject: the wrapper registered earlier is reused instead of a new
			// one being created.
			var ui = GObjectHelper.Get<FUICard_RedCandy>(go);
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
			// If the name is blank, the entity Id becomes the name.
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
			// This needs the self reference, so the line must stay ahead of the nulling below.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
