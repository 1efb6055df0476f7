/*
 * Wraps the MonthlyCardHelp view from the MonthlyCard package as an ET component. It holds a
 * FUIWindow_OneButton wrapper named BaseWindow and the MonthlyHelp text field. The factories
 * create or accept the GObject and pass it to ComponentFactory, and the awake system forwards it
 * to Awake. Awake registers the wrapper with GObjectHelper before resolving the children by name.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
    public class FUIMonthlyCardHelpAwakeSystem : AwakeSystem<FUIMonthlyCardHelp,FairyGUI.GObject>
    {
        public override void Awake(FUIMonthlyCardHelp self,FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }

	public sealed class FUIMonthlyCardHelp : FUI
	{
		public const string UIPackageName = "MonthlyCard";
		public const string UIResName = "MonthlyCardHelp";
		
	    public FairyGUI.GComponent self;
	    public FUIWindow_OneButton BaseWindow;
	    public FairyGUI.GTextField MonthlyHelp;


		private static FairyGUI.GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(FairyGUI.UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}

		public static FUIMonthlyCardHelp CreateInstance()
		{
	        return ComponentFactory.Create<FUIMonthlyCardHelp, FairyGUI.GObject>(CreateGObject());
		}

		public static async ETTask<FUIMonthlyCardHelp> CreateInstanceAsync(Entity domain)
        {
			ETTaskCompletionSource<FUIMonthlyCardHelp> tcs = new ETTaskCompletionSource<FUIMonthlyCardHelp>();
			// Resolves the task with a new wrapper once FairyGUI finishes creating the object.
			CreateGObjectAsync(result =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIMonthlyCardHelp, FairyGUI.GObject>(result));
			});
			return await tcs.Task;
		}

		public static FUIMonthlyCardHelp Create(FairyGUI.GObject go)
		{
            return ComponentFactory.Create<FUIMonthlyCardHelp, FairyGUI.GObject>(go);
		}

		public static FUIMonthlyCardHelp GetFromPool(FairyGUI.GObject go)
		{
			// Returns the wrapper already bound to go when there is one; otherwise creates it,
			// then marks it as pool-sourced.
			FUIMonthlyCardHelp fui = GObjectHelper.Get<FUIMonthlyCardHelp>(go);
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
            self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			
			var com = go.asCom;
			if(com != null)
			{
				// BaseWindow is its own component with its own lifetime, so Dispose disposes it
				// rather than only clearing it.
				this.BaseWindow = FUIWindow_OneButton.Create(com.GetChild("BaseWindow"));
				this.MonthlyHelp = (FairyGUI.GTextField)com.GetChild("MonthlyHelp");
			}
		}
		
		public override void Dispose()
		{
            if (this.IsDisposed) return;
			// The IsDisposed guard above makes a second Dispose a no-op, so BaseWindow is disposed
			// only once.
			base.Dispose();
            GObjectHelper.Remove(self);
            self = null;
            this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.MonthlyHelp = null;
        }
	}
}
