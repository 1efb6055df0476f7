/*
 * Wraps the Btn_Stop button from package Card_PAMAN@PAMANGame as an ET component. The factory
 * methods build or receive a FairyGUI GObject, and ComponentFactory creates the FUIBtn_Stop from
 * it. The ObjectSystem-tagged awake system then forwards that GObject to Awake, which caches the
 * button, its UnLimitControl controller and its Ai text field. GObjectHelper holds the
 * GObject-to-wrapper link: GetFromPool reads it and Dispose removes it.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
    public class FUIBtn_StopAwakeSystem : AwakeSystem<FUIBtn_Stop,FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_Stop self,FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIBtn_Stop : FUI
	{
		public const string UIPackageName = "Card_PAMAN@PAMANGame";
		public const string UIResName = "Btn_Stop";
		
	    public FairyGUI.GButton self;
	    public FairyGUI.Controller UnLimitControl;
	    public FairyGUI.GTextField Ai;


		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIBtn_Stop CreateInstance()
		{
	        return ComponentFactory.Create<FUIBtn_Stop, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUIBtn_Stop> CreateInstanceAsync(Entity domain)
        {
			ETTaskCompletionSource<FUIBtn_Stop> tcs = new ETTaskCompletionSource<FUIBtn_Stop>();
			// The task completes only when FairyGUI invokes this callback with the loaded object,
			// so the await below suspends until the load finishes.
			CreateGObjectAsync(result =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIBtn_Stop, FairyGUI.GObject>(result));
			});
			return await tcs.Task;
		}

		public static FUIBtn_Stop Create(FairyGUI.GObject go)
		{
            return ComponentFactory.Create<FUIBtn_Stop, FairyGUI.GObject>(go);
		}

		public static FUIBtn_Stop GetFromPool(FairyGUI.GObject go)
		{
			// Reuses the wrapper already registered for go and creates one only when none exists;
			// either way it is marked as pool-sourced.
			FUIBtn_Stop fui = GObjectHelper.Get<FUIBtn_Stop>(go);
			if(fui == null)
            {
                fui = Create(go);
            }
            fui.isFromFGUIPool = true;
            return fui;
		}
		
		public void Awake(FairyGUI.GObject go)
		{
			if (go == null) return;
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name)) Name = Id.ToString();
            // go must be a GButton, or this cast throws InvalidCastException.
            self = (FairyGUI.GButton)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if(com != null)
			{
				this.UnLimitControl = com.GetController("UnLimitControl");
				this.Ai = (FairyGUI.GTextField)com.GetChild("Ai");
			}
		}
		
		public override void Dispose()
		{
            if (this.IsDisposed) return;
			base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            this.UnLimitControl = null;
			this.Ai = null;
        }
	}
}
