/*
 * Wraps the Card_PinkCandy component of the SweetBonanza FairyGUI package as an ET entity. The
 * static creators produce or accept a GObject and pass it through ComponentFactory. The
 * AwakeSystem then calls Awake, which registers the wrapper in GObjectHelper and caches the icon
 * and win children. Dispose reverses the registration, and GetFromPool reuses the wrapper while
 * the registration is still in place.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_PinkCandyAwakeSystem : AwakeSystem<FUICard_PinkCandy, GObject>
	{
		public override void Awake(FUICard_PinkCandy self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_PinkCandy : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_PinkCandy";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_PinkCandy CreateInstance()
		{
			return ComponentFactory.Create<FUICard_PinkCandy, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_PinkCandy> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_PinkCandy> tcs = new ETTaskCompletionSource<FUICard_PinkCandy>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_PinkCandy, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_PinkCandy Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_PinkCandy, GObject>(go);
		}
		
				public static FUICard_PinkCandy GetFromPool(GObject go)
		{
			// The GObjectHelper lookup returns the wrapper registered in Awake, or null, in which
			// case Create makes one.
			var ui = GObjectHelper.Get<FUICard_PinkCandy>(go);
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
			// With a null GObject nothing is bound or registered, and every child field stays
			// null.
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
		    // Repeated Dispose calls stop here, so base disposal and unregistering each happen
		    // once.
		    if (IsDisposed)
		    {
		        return;
		    }
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
