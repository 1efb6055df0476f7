/*
 * Wraps the "Card_Princess" component of the StarLightPrincess FairyGUI package as an ETHotfix FUI
 * entity. Objects come from CreateObject, from CreateObjectAsync, or from the caller.
 * ComponentFactory.Create passes each one through the awake system to Awake, which binds the icon
 * and win children. GObjectHelper holds the link between object and wrapper: Awake adds it,
 * GetFromPool reads it and Dispose removes it.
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
    public class FUICard_PrincessAwakeSystem : AwakeSystem<FUICard_Princess, FairyGUI.GObject>
    {
        public override void Awake(FUICard_Princess self, FairyGUI.GObject go) { self.Awake(go); }
    }

	public sealed partial class FUICard_Princess : FUI
	{
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_Princess";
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
		
		public static FUICard_Princess CreateInstance()
		{
			// Creation is synchronous, so the returned card already has its children bound when
			// this call returns.
			return ComponentFactory.Create<FUICard_Princess, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_Princess> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Princess>();
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_Princess, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_Princess Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Princess, FairyGUI.GObject>(go,false);
		}
		
		public static FUICard_Princess GetFromPool(FairyGUI.GObject go)
		{
			// Reuses the wrapper registered for go, and marks the result as pool-sourced whether
			// it was reused or new.
			var ui = GObjectHelper.Get<FUICard_Princess>(go);
			if(ui == null)
			{
				ui = FUICard_Princess.Create(go);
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

			// Casting throws InvalidCastException when go is not a GComponent.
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
			// Unlinks the wrapper from its object only after base.Dispose has run.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
