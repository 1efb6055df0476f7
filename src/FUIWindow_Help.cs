/*
 * Wraps the Common package's help window: a Content controller, a nested base window wrapper and a
 * title loader. All creation paths end in ComponentFactory, whose awake system calls Awake to bind
 * these by name and register the component with GObjectHelper. Awake creates the nested base
 * window and Dispose disposes it; the controller and loader are parts of the component and are
 * only unreferenced.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWindow_HelpAwakeSystem : AwakeSystem<FUIWindow_Help, GObject> 
	{
		public override void Awake(FUIWindow_Help self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIWindow_Help : FUI
	{
		public const string UIPackageName = "Common";
		public const string UIResName = "##Window_Help";
		public GComponent self;
		public Controller Content;
		public FUIBaseWindow BaseWindow;
		public GLoader Title;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIWindow_Help CreateInstance()
		{
			return ComponentFactory.Create<FUIWindow_Help, GObject>(CreateGObject(), false);
		}

		public static ETTask<FUIWindow_Help> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWindow_Help> tcs = new ETTaskCompletionSource<FUIWindow_Help>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWindow_Help, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIWindow_Help Create(GObject go)
		{
			return ComponentFactory.Create<FUIWindow_Help, GObject>(go, false);
		}

		/// <summary>
		/// Binds once per object: an existing registered wrapper is returned, and otherwise a new
		/// one is built.
		/// </summary>
		public static FUIWindow_Help GetFromPool(GObject go)
		{
			FUIWindow_Help fui = GObjectHelper.Get<FUIWindow_Help>(go);
			if (fui == null)
			{
				fui = FUIWindow_Help.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public  void Awake(GObject go)
		{			
			if (go == null) 
			{ 
				return ; 
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = Id.ToString();
			}
			
			self = (FairyGUI.GComponent)go;
			GObjectHelper.Add(self, this);
			GComponent com = go.asCom;
			if (com != null)
			{
				// The controller is found by name; switching its page is left to callers.
				this.Content = com.GetController("Content");
				// Create makes a fresh base window entity that this wrapper owns.
				this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				this.Title = (FairyGUI.GLoader)com.GetChild("Title");
			}
		}
		
        public override void Dispose()
        {
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			this.Content  = null;
			// Disposing the nested window before clearing its reference tears down the entity that
			// Awake made.
			this.BaseWindow .Dispose();
			this.BaseWindow  = null;
			this.Title  = null;
		}
	}
}
