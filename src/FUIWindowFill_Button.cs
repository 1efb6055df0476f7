/*
 * Wraps the CommonOutGame fill window variant that has a confirm button and a content text. The
 * factories create the object from the package, synchronously or through a callback, or accept an
 * existing GObject. Each passes it to ComponentFactory, whose awake system calls Awake. Awake
 * binds the two children and registers the component with GObjectHelper; Dispose removes the
 * registration and clears the fields.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWindowFill_ButtonAwakeSystem : AwakeSystem<FUIWindowFill_Button, GObject> 
	{
		public override void Awake(FUIWindowFill_Button self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIWindowFill_Button : FUI
	{
		public const string UIPackageName = "CommonOutGame";
		public const string UIResName = "##WindowFill_Button";
		public GComponent self;
		public GButton Btn_Sure;
		public GTextField content;
		
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject (UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIWindowFill_Button CreateInstance()
		{
			return ComponentFactory.Create<FUIWindowFill_Button, GObject>(CreateGObject(), false);
		}

		/// <summary>
		/// Returns before the object exists; the task completes inside the package callback once
		/// the wrapper has been built.
		/// </summary>
		public static ETTask<FUIWindowFill_Button> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIWindowFill_Button> tcs = new ETTaskCompletionSource<FUIWindowFill_Button>();
			CreateGObjectAsync(go =>
			{
				tcs.SetResult(ComponentFactory.Create<FUIWindowFill_Button, GObject>(go, false));
			});
			return tcs.Task;
		}
		
		public static FUIWindowFill_Button Create(GObject go)
		{
			return ComponentFactory.Create<FUIWindowFill_Button, GObject>(go, false);
		}

		public static FUIWindowFill_Button GetFromPool(GObject go)
		{
			FUIWindowFill_Button fui = GObjectHelper.Get<FUIWindowFill_Button>(go);
			if (fui == null)
			{
				fui = FUIWindowFill_Button.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public  void Awake(GObject go)
		{			
			// With a null go, nothing is bound or registered.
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
				this.Btn_Sure = (FairyGUI.GButton)com.GetChild("Btn_Sure");
				this.content = (FairyGUI.GTextField)com.GetChild("content");
			}
		}
		
        public override void Dispose()
        {
			if (this.IsDisposed)
			{
				return;
			}
			// The IsDisposed guard makes a second Dispose a no-op, so Remove runs once per
			// wrapper.
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			this.Btn_Sure  = null;
			this.content  = null;
		}
	}
}
