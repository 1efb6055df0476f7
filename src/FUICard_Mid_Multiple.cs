/*
 * Wraps the Card_Mid_Multiple component of the SweetBonanza FairyGUI package in an ET entity. It
 * caches four children: the boom and icon images, the win 3D loader and the anim movie clip. The
 * creators route the GObject through ComponentFactory to Awake by way of the AwakeSystem.
 * GetFromPool reuses the wrapper that Awake registered in GObjectHelper, and Dispose removes that
 * registration and clears all four references.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Mid_MultipleAwakeSystem : AwakeSystem<FUICard_Mid_Multiple, GObject>
	{
		public override void Awake(FUICard_Mid_Multiple self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_Mid_Multiple : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_Mid_Multiple";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		public static FUICard_Mid_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Mid_Multiple, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_Mid_Multiple> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_Mid_Multiple> tcs = new ETTaskCompletionSource<FUICard_Mid_Multiple>();
            // The callback completes the source, and the awaiting caller continues with the
            // wrapper.
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Mid_Multiple, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_Mid_Multiple Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Mid_Multiple, GObject>(go);
		}
		
				public static FUICard_Mid_Multiple GetFromPool(GObject go)
		{
			// Finds the wrapper that Awake mapped to this GObject and creates one only if the
			// lookup gives null.
			var ui = GObjectHelper.Get<FUICard_Mid_Multiple>(go);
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
			// This registration is what GetFromPool looks up later.
			GObjectHelper.Add(self, this);
			{
				var comp = go.asCom;
				if (comp != null)
				{
					// Children are found by name. A name with no child leaves the field null, and
					// a child of another type makes the cast throw.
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
			// Uses self, so it has to run before self is cleared.
			GObjectHelper.Remove(self);
			self = null;
			boom = null;
			icon = null;
			win = null;
			anim = null;
		}
	}
}
