/*
 * Wraps the "Card_Yellow_Gem" component of the StarLightPrincess FairyGUI package as an ETHotfix
 * FUI entity. Each factory hands its FairyGUI object to ComponentFactory.Create, and the awake
 * system then runs Awake to bind icon and win. GetFromPool reuses a wrapper GObjectHelper already
 * holds for the object and marks it as pool-sourced. Dispose unlinks the wrapper and drops the
 * child references.
 */
using ETModel;
using ETHotfix;
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;
using FUtility;


namespace ETHotfix
{
    [ObjectSystem]
    public class FUICard_Yellow_GemAwakeSystem : AwakeSystem<FUICard_Yellow_Gem, FairyGUI.GObject>
    {
        public override void Awake(FUICard_Yellow_Gem self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_Yellow_Gem : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_Yellow_Gem";
		public FairyGUI.GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;
		
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICard_Yellow_Gem CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Yellow_Gem, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_Yellow_Gem> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Yellow_Gem>();
			// The wrapper is created inside the FairyGUI callback, so the awaited result already
			// has its children bound.
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_Yellow_Gem, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_Yellow_Gem Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Yellow_Gem, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_Yellow_Gem GetFromPool(FairyGUI.GObject go)
		{
			// A wrapper found here skips Create, so Awake does not run again for a reused object.
			var ui = GObjectHelper.Get<FUICard_Yellow_Gem>(go);
			if(ui == null)
			{
				ui = FUICard_Yellow_Gem.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if( go == null )
			{
				return;
			}
			
			this.GObject = go;
			
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			// Throws InvalidCastException if the object passed in is not a component.
			self = (FairyGUI.GComponent)go;

			GObjectHelper.Add(self, this);
            
			var com = go.asCom;
			if( com != null )
			{
								icon = (FairyGUI.GImage)(com.GetChild("icon"));
								win = (FairyGUI.GLoader3D)(com.GetChild("win"));
							}
		}

		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			// Removes the helper entry under the same self that Awake registered.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
