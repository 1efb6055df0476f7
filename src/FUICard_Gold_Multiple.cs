using ETModel;
using ETHotfix;
using UnityEngine;
using System.Collections.Generic;
using FairyGUI;
using FUtility;


namespace ETHotfix
{
	public sealed partial class FUICard_Gold_Multiple : FUI
	{
		/// <summary>
		/// Package and resource names must match the exported UI package, or CreateObject has
		/// nothing to build.
		/// </summary>
		public const string UIPackageName = "Slots_StarLightPrincess@StarLightPrincessGame";
		public const string UIResName = "Card_Gold_Multiple";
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
		
		/// <summary>
		/// Builds the card object synchronously and wraps it; the false argument is passed through
		/// to ComponentFactory as is.
		/// </summary>
		public static FUICard_Gold_Multiple CreateInstance()
		{
			return ComponentFactory.Create<FUICard_Gold_Multiple, FairyGUI.GObject>(CreateGObject(),false);
		}
	
		public static ETTask<FUICard_Gold_Multiple> CreateInstanceAsync(Entity domain)
		{
			var tcs = new ETTaskCompletionSource<FUICard_Gold_Multiple>();
			// The task completes only when FairyGUI invokes this callback, so an awaiting caller
			// waits until the object exists.
			CreateGObjectAsync((go)=>{ tcs.SetResult(ComponentFactory.Create<FUICard_Gold_Multiple, FairyGUI.GObject>(go,false)); });
			return tcs.Task;
		}
	
		public static FUICard_Gold_Multiple Create(FairyGUI.GObject go)
		{
			return ComponentFactory.Create<FUICard_Gold_Multiple, FairyGUI.GObject>(go,false);
		}
		
		/// <summary>
		/// Reuses the wrapper already registered for this object, so a pooled object keeps one card
		/// instance; a new one is made only when none is found.
		/// </summary>
		public static FUICard_Gold_Multiple GetFromPool(FairyGUI.GObject go)
		{
			var ui = GObjectHelper.Get<FUICard_Gold_Multiple>(go);
			if(ui == null)
			{
				ui = FUICard_Gold_Multiple.Create(go);
			}
			// Marks the card as pool-owned on both paths.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			// A null object leaves every field unset.
			if( go == null )
			{
				return;
			}
			
			this.GObject = go;
			
			// Falls back to the numeric Id so every card has a usable name.
			if(string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}

			self = (FairyGUI.GComponent)go;

			// Registration lets GetFromPool find this wrapper again for the same object.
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
			// Makes a second Dispose a no-op.
			if(this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();
			// Removes the object mapping so a later GetFromPool builds a fresh wrapper instead of
			// returning a disposed one.
			GObjectHelper.Remove(self);
			self = null;
			icon = null;
			win = null;
		}
	}
}
