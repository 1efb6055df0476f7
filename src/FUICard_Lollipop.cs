/*
 * Exposes the Card_Lollipop component of the SweetBonanza FairyGUI package as an ET entity with
 * typed access to its icon and win children. Creation goes through ComponentFactory, and the
 * AwakeSystem hands the GObject to Awake. Awake maps the GObject to this wrapper in GObjectHelper.
 * GetFromPool reads that mapping, and Dispose removes it.
 */
using System;
using System.Collections.Generic;

using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_LollipopAwakeSystem : AwakeSystem<FUICard_Lollipop, GObject>
	{
		public override void Awake(FUICard_Lollipop self, GObject go)
		{
			self.Awake(go);
		}
	}
	
	public sealed partial class FUICard_Lollipop : FUI
	{
		public const string UIPackageName = "Slots_SweetBonanza@SweetBonanzaGame";
		public const string UIResName = "Card_Lollipop";
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
				
		/// <summary>
		/// Builds the GObject synchronously and wraps it right away.
		/// </summary>
		public static FUICard_Lollipop CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Lollipop, GObject>(CreateGObject());
		}
		
		public static async ETTask<FUICard_Lollipop> CreateInstanceAsync(Entity domain)
		{
            ETTaskCompletionSource<FUICard_Lollipop> tcs = new ETTaskCompletionSource<FUICard_Lollipop>();
            CreateGObjectAsync((go) =>
            {
                tcs.SetResult(ComponentFactory.Create<FUICard_Lollipop, GObject>(go));
            });
			return await tcs.Task;
		}

		public static FUICard_Lollipop Create(GObject go)
		{
			return ComponentFactory.Create<FUICard_Lollipop, GObject>(go);
		}
		
				public static FUICard_Lollipop GetFromPool(GObject go)
		{
			// Reuses a wrapper already mapped to this GObject, and falls back to Create only when
			// none exists.
			var ui = GObjectHelper.Get<FUICard_Lollipop>(go);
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
			// A name that is empty or only whitespace is replaced with the entity Id as text.
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
			self = (GComponent)go;
			GObjectHelper.Add(self, this);
			{
				var comp = go.asCom;
				if (comp != null)
				{
					// GetChild gives null for a missing name, which leaves that field null. A
					// child of another type makes the cast throw.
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
			// The base entity is disposed before the GObject mapping is removed and the fields are
			// cleared.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
