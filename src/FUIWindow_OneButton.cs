/*
 * Wraps an already-created one-button window component and binds its OneButtonControl controller,
 * nested base window, sure button and title loader. Nothing here loads it from a package, so
 * instances come only from Create or GetFromPool over an existing GObject. Both go through
 * ComponentFactory, whose awake system calls Awake. Dispose removes the GObjectHelper registration
 * and disposes the nested window wrapper.
 */
using FairyGUI;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIWindow_OneButtonAwakeSystem : AwakeSystem<FUIWindow_OneButton, GObject> 
	{
		public override void Awake(FUIWindow_OneButton self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIWindow_OneButton : FUI
	{
		public GComponent self;
		public Controller OneButtonControl;
		public FUIBaseWindow BaseWindow;
		public GButton sureButton;
		public GLoader Title;
		

		public static FUIWindow_OneButton Create(GObject go)
		{
			return ComponentFactory.Create<FUIWindow_OneButton, GObject>(go, false);
		}

		public static FUIWindow_OneButton GetFromPool(GObject go)
		{
			FUIWindow_OneButton fui = GObjectHelper.Get<FUIWindow_OneButton>(go);
			if (fui == null)
			{
				fui = FUIWindow_OneButton.Create(go);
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
				this.OneButtonControl = com.GetController("OneButtonControl");
				// The base window wrapper is a new entity owned by this window and is disposed
				// along with it.
				this.BaseWindow = FUIBaseWindow.Create(com.GetChild("BaseWindow"));
				this.sureButton = (FairyGUI.GButton)com.GetChild("sureButton");
				this.Title = (FairyGUI.GLoader)com.GetChild("Title");
			}
		}
		
        /// <summary>
        /// Cleanup runs once, and base disposal comes before removal from the registry.
        /// </summary>
        public override void Dispose()
        {
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			GObjectHelper.Remove(self);
			self = null;
			this.OneButtonControl  = null;
			this.BaseWindow .Dispose();
			this.BaseWindow  = null;
			this.sureButton  = null;
			this.Title  = null;
		}
	}
}
