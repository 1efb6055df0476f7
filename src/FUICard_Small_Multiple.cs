/*
 * Wraps the Card_Small_Multiple component of the SweetBonanza FairyGUI package in an ET entity. It
 * caches the boom and icon images, the win 3D loader and the anim movie clip. ComponentFactory
 * creation reaches Awake through the AwakeSystem, and Awake also registers the wrapper in
 * GObjectHelper. GetFromPool reuses that registered wrapper, and Dispose unregisters it before
 * clearing all four child references.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Small_MultipleAwakeSystem : AwakeSystem<FUICard_Small_Multiple, GObject>
	{
		/// <summary>
		/// Passes the GObject given to ComponentFactory.Create on to the instance's Awake.
		/// </summary>
		public override void Awake(FUICard_Small_Multiple self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_Small_Multiple : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_Small_Multiple";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_Small_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Small_Multiple, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_Small_Multiple> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_Small_Multiple> tcs = new ETTaskCompletionSource<FUICard_Small_Multiple>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Small_Multiple, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_Small_Multiple Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Small_Multiple, GObject>(go);
		}
		
				public static FUICard_Small_Multiple GetFromPool(GObject go)
		{
			// A null lookup means no wrapper is registered on this GObject yet, so Create makes
			// one.
			var ui = GObjectHelper.Get<FUICard_Small_Multiple>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}
		
		public GComponent self;
		public FairyGUI.GImage boom;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;
		public FairyGUI.GMovieClip anim;
		
		public void Awake(GObject go)
		{
			if (go == null)
			    return ;

			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (GComponent)go;
			// Registered before the children are read, so GetFromPool can find this wrapper.
			GObjectHelper.Add(self, this);
			{
				var comp = go.asCom;
				if (comp != null)
				{
					// GetChild returns null for a missing name, which leaves that field null. A
					// type mismatch makes the cast throw.
					boom = (FairyGUI.GImage)comp.GetChild("boom");
					icon = (FairyGUI.GImage)comp.GetChild("icon");
					win = (FairyGUI.GLoader3D)comp.GetChild("win");
					anim = (FairyGUI.GMovieClip)comp.GetChild("anim");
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
			// Runs while self still holds the registered GObject.
			GObjectHelper.Remove(self);
			self = null;
			boom = null;
			icon = null;
			win = null;
			anim = null;
		}
	}
}
