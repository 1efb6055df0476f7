/*
 * Creates and binds the "Card_Pink_Multiple" FairyGUI component of the StarLightPrincess package
 * as an ETHotfix FUI entity. New wrappers come from ComponentFactory.Create, whose registered
 * awake system calls Awake. Awake caches the icon and win children and records the
 * object-to-wrapper link in GObjectHelper. GetFromPool looks that link up before creating
 * anything, and Dispose removes it before clearing the cached references.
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
    public class FUICard_Pink_MultipleAwakeSystem : AwakeSystem<FUICard_Pink_Multiple, FairyGUI.GObject>
    {
        public override void Awake(FUICard_Pink_Multiple self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_Pink_Multiple : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_Pink_Multiple";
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
		
		public static FUICard_Pink_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Pink_Multiple, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_Pink_Multiple> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Pink_Multiple>();
			// The callback may run after this method returns; the caller gets the task at once and
			// receives the wrapper when FairyGUI finishes.
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_Pink_Multiple, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_Pink_Multiple Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Pink_Multiple, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_Pink_Multiple GetFromPool(FairyGUI.GObject go)
		{
			// A hit returns the wrapper Awake registered earlier for this object; a miss builds
			// and registers one through Create.
			var ui = GObjectHelper.Get<FUICard_Pink_Multiple>(go);
			if(ui == null)
			{
				ui = FUICard_Pink_Multiple.Create(go);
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

			self = (FairyGUI.GComponent)go;

			// Registers this wrapper against its GObject in GObjectHelper. GetFromPool looks up
			// through the same helper, and Dispose calls Remove with the same self.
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
			
			// base.Dispose runs first, then the helper link is dropped and the child references
			// are cleared; repeated calls stop at the IsDisposed check.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
