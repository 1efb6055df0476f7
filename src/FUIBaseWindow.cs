/*
 * Binds a FairyGUI component to an FUI entity and keeps its CloseControl controller, icon loader
 * and closeButton child. Create passes the GObject to ComponentFactory, whose awake argument type
 * matches the AwakeSystem above, and that system hands it to Awake. Awake registers the pair with
 * GObjectHelper, and Dispose removes the registration.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUIBaseWindowAwakeSystem : AwakeSystem<FUIBaseWindow, GObject> 
	{
		public override void Awake(FUIBaseWindow self, GObject go)
		{
			self.Awake(go);
		}
	}

	// BaseWindow
	public sealed class FUIBaseWindow: FUI
	{
		
		public GComponent self;
		public Controller CloseControl;
		public GLoader icon;
		public GButton closeButton;
		public static FUIBaseWindow Create(GObject go)
		{
			return ComponentFactory.Create<FUIBaseWindow, GObject>(go);
		}

		/// <summary>
		/// Returns the wrapper GObjectHelper already holds for go and creates one only when none is
		/// found. Both paths set isFromFGUIPool.
		/// </summary>
		public static FUIBaseWindow GetFromPool(GObject go)
		{
			FUIBaseWindow component = GObjectHelper.Get<FUIBaseWindow>(go);
			if (component == null)
			{
				component = Create(go);
			}

			component.isFromFGUIPool = true;
			return component;
		}
		
		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}

			GObject = go;
			Name = string.IsNullOrWhiteSpace(Name) ? Id.ToString() : Name;
            
			self = (GComponent) go;

			GObjectHelper.Add(self, this);

			GComponent goc = go.asCom;
			if (goc != null)
			{
				CloseControl = goc.GetController("CloseControl");
				icon = (GLoader)goc.GetChild("icon");
				closeButton = (GButton)goc.GetChild("closeButton");
			}
		}
		
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();
			
			GObjectHelper.Remove(this.self);
			self = null;
			CloseControl = null;
			icon = null;
			closeButton = null;
		}
	}
}
