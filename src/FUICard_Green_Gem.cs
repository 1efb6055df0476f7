/*
 * Wraps the FairyGUI component "Card_Green_Gem" from the StarLightPrincess package as an ETHotfix
 * FUI entity. Each path that builds a new wrapper ends in ComponentFactory.Create, which runs the
 * awake system registered below and so reaches Awake. Awake binds the icon and win children and
 * records the object-to-wrapper link in GObjectHelper. GetFromPool reads that link and Dispose
 * removes it.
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
    public class FUICard_Green_GemAwakeSystem : AwakeSystem<FUICard_Green_Gem, FairyGUI.GObject>
    {
        public override void Awake(FUICard_Green_Gem self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_Green_Gem : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_Green_Gem";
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
		
		public static FUICard_Green_Gem CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Green_Gem, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_Green_Gem> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Green_Gem>();
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_Green_Gem, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_Green_Gem Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Green_Gem, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_Green_Gem GetFromPool(FairyGUI.GObject go)
		{
			// Looks for a wrapper already registered for go by an earlier Awake and builds a new
			// one only when none is found.
			var ui = GObjectHelper.Get<FUICard_Green_Gem>(go);
			if(ui == null)
			{
				ui = FUICard_Green_Gem.Create(go);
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

			// The cast throws InvalidCastException if go is not a GComponent, so only
			// component-type objects may be passed in.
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
			// Drops the link that Awake added, after base.Dispose has run. The IsDisposed check
			// above keeps a second Dispose from reaching this line.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
