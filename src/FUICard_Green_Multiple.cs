/*
 * Binds the "Card_Green_Multiple" component of the StarLightPrincess FairyGUI package to an
 * ETHotfix FUI entity. CreateInstance builds the object synchronously and CreateInstanceAsync
 * builds it through a FairyGUI callback. Create wraps an object the caller already has, and
 * GetFromPool reuses a wrapper that GObjectHelper holds. The paths that build a new wrapper go
 * through ComponentFactory.Create, whose awake system calls Awake to bind icon and win.
 */
using ETModel;
using ETHotfix;
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;
using FUtility;


namespace ETHotfix
{
    /// <summary>
    /// The [ObjectSystem] attribute registers this as the awake system for this type with a GObject
    /// argument, and it forwards that argument to the instance Awake.
    /// </summary>
    [ObjectSystem]
    public class FUICard_Green_MultipleAwakeSystem : AwakeSystem<FUICard_Green_Multiple, FairyGUI.GObject>
    {
        public override void Awake(FUICard_Green_Multiple self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_Green_Multiple : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_Green_Multiple";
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
		
		public static FUICard_Green_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Green_Multiple, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_Green_Multiple> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Green_Multiple>();
			// The task completes only inside the FairyGUI callback, so awaiting code resumes after
			// the object exists and Awake has bound its children.
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_Green_Multiple, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_Green_Multiple Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Green_Multiple, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_Green_Multiple GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Green_Multiple>(go);
			if(ui == null)
			{
				ui = FUICard_Green_Multiple.Create(go);
			}
			// The flag is set on both reused and newly made wrappers.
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
			
			// A blank or whitespace Name falls back to the entity Id as text, so Id 42 gives "42";
			// a Name that is already set is kept.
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
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
