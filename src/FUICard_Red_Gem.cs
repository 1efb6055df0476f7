/*
 * Wraps the "Card_Red_Gem" FairyGUI component from the StarLightPrincess package in an ETHotfix
 * FUI entity. ComponentFactory.Create builds new wrappers and runs the awake system, which calls
 * Awake. Awake records the GObject, links it to this wrapper through GObjectHelper and looks up
 * the icon and win children by name. GetFromPool prefers an existing linked wrapper, and Dispose
 * unlinks and clears the references.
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
    public class FUICard_Red_GemAwakeSystem : AwakeSystem<FUICard_Red_Gem, FairyGUI.GObject>
    {
        public override void Awake(FUICard_Red_Gem self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_Red_Gem : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_Red_Gem";
		public FairyGUI.GComponent self;
		public FairyGUI.GImage icon;
		public FairyGUI.GLoader3D win;
		
		/// <summary>
		/// Builds the component synchronously from the package, which must already be loaded under
		/// UIPackageName.
		/// </summary>
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICard_Red_Gem CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Red_Gem, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_Red_Gem> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Red_Gem>();
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_Red_Gem, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_Red_Gem Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Red_Gem, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_Red_Gem GetFromPool(FairyGUI.GObject go)
		{
			// Checks GObjectHelper first so an object wrapped earlier keeps its single wrapper.
			var ui = GObjectHelper.Get<FUICard_Red_Gem>(go);
			if(ui == null)
			{
				ui = FUICard_Red_Gem.Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if( go == null )
			{
				// Returns without binding anything, leaving the entity with no GObject or
				// children.
				return;
			}
			
			this.GObject = go;
			
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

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
			// The IsDisposed guard above means this unlink runs at most once per wrapper.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
