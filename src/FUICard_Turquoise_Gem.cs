/*
 * Binds the StarLightPrincess package's "Card_Turquoise_Gem" FairyGUI component to an ETHotfix FUI
 * entity. Creation runs through ComponentFactory.Create, which calls Awake by way of the awake
 * system registered here. Awake caches the object and its icon and win children and registers the
 * wrapper in GObjectHelper. GetFromPool uses that registration to return an existing wrapper, and
 * Dispose removes it once the base entity has been disposed.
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
    public class FUICard_Turquoise_GemAwakeSystem : AwakeSystem<FUICard_Turquoise_Gem, FairyGUI.GObject>
    {
        /// <summary>
        /// Runs when ComponentFactory.Create is given a GObject, and forwards it to the instance
        /// Awake.
        /// </summary>
        public override void Awake(FUICard_Turquoise_Gem self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_Turquoise_Gem : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_Turquoise_Gem";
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
		
		public static FUICard_Turquoise_Gem CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Turquoise_Gem, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_Turquoise_Gem> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Turquoise_Gem>();
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_Turquoise_Gem, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_Turquoise_Gem Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Turquoise_Gem, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_Turquoise_Gem GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper already tied to this GObject when GObjectHelper has one,
			// otherwise creates it.
			var ui = GObjectHelper.Get<FUICard_Turquoise_Gem>(go);
			if(ui == null)
			{
				ui = FUICard_Turquoise_Gem.Create(go);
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
				// Gives an unnamed entity its Id as its name, so Id 7 becomes "7".
				this.Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;

			// This link is what GetFromPool looks up and what Dispose removes.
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
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
