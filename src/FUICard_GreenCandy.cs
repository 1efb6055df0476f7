/*
 * Ties the Card_GreenCandy component of the SweetBonanza FairyGUI package to an ET entity. Every
 * creator ends in ComponentFactory.Create, whose awake call reaches Awake through the AwakeSystem.
 * Awake then records the GObject, registers the wrapper for later lookup by GetFromPool, and
 * caches the icon and win children. Dispose undoes the registration and drops those references.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	/// <summary>
	/// Forwards to the instance's Awake the GObject that ComponentFactory.Create was given.
	/// </summary>
	[ObjectSystem]
	public class FUICard_GreenCandyAwakeSystem : AwakeSystem<FUICard_GreenCandy, GObject>
	{
		public override void Awake(FUICard_GreenCandy self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_GreenCandy : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_GreenCandy";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_GreenCandy CreateInstance()
		{
			return ComponentFactory.Create<FUICard_GreenCandy, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_GreenCandy> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_GreenCandy> tcs = new ETTaskCompletionSource<FUICard_GreenCandy>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_GreenCandy, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_GreenCandy Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_GreenCandy, GObject>(go);
		}
		
				public static FUICard_GreenCandy GetFromPool(GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_GreenCandy>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// This flag is set whether the wrapper was found or newly created.
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;
		
		public void Awake(GObject go)
		{
			// A null GObject leaves every field null and registers nothing.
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
		    // A second Dispose returns here, so the registration is not removed twice.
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
