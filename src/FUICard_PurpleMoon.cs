/*
 * Provides the ETHotfix FUI wrapper for the StarLightPrincess package's "Card_PurpleMoon"
 * component. The create methods produce or accept a FairyGUI object and hand it to
 * ComponentFactory.Create, whose awake system calls Awake. Awake stores the object, links it to
 * the wrapper in GObjectHelper and caches the icon and win children. Dispose reverses those steps,
 * and GetFromPool reuses a linked wrapper when one exists.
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
    public class FUICard_PurpleMoonAwakeSystem : AwakeSystem<FUICard_PurpleMoon, FairyGUI.GObject>
    {
        public override void Awake(FUICard_PurpleMoon self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_PurpleMoon : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_PurpleMoon";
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
		
		public static FUICard_PurpleMoon CreateInstance()
		{
			return ComponentFactory.Create<FUICard_PurpleMoon, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_PurpleMoon> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_PurpleMoon>();
			// The task stays pending until FairyGUI invokes this callback with the created object.
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_PurpleMoon, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_PurpleMoon Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_PurpleMoon, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_PurpleMoon GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_PurpleMoon>(go);
			if(ui == null)
			{
				ui = FUICard_PurpleMoon.Create(go);
			}
			// Marks the wrapper as coming from the FairyGUI pool; the mark is set on both the
			// reuse branch and the create branch.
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
			
			// Only a null, empty or whitespace Name is replaced by the Id string.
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
								// A missing "win" child leaves this field null, and a child of
								// another type makes the cast throw.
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
