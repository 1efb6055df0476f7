/*
 * Gives the Card_Peach component of the SweetBonanza FairyGUI package an ET entity wrapper.
 * ComponentFactory creation triggers the AwakeSystem, which passes the GObject to Awake. Awake
 * stores the GObject, registers the wrapper in GObjectHelper and caches the icon and win children.
 * GetFromPool depends on that registration, and Dispose removes it once, guarded by IsDisposed.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_PeachAwakeSystem : AwakeSystem<FUICard_Peach, GObject>
	{
		public override void Awake(FUICard_Peach self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_Peach : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_Peach";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_Peach CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Peach, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_Peach> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_Peach> tcs = new ETTaskCompletionSource<FUICard_Peach>();
            // Creation finishes in this callback. Completing the source releases the await below.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Peach, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_Peach Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Peach, GObject>(go);
		}
		
				public static FUICard_Peach GetFromPool(GObject go)
		{
			// Reusing the registered wrapper avoids a second entity for the same GObject.
			var ui = GObjectHelper.Get<FUICard_Peach>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// Marked even when the wrapper was just created here.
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
			// The direct cast throws if the GObject is not a component.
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
			// Called before self is nulled, because the registration is removed through that
			// reference.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
