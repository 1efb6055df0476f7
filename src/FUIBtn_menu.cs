/*
 * Wraps the LobbyTop package's Btn_menu button in an ET component and exposes its redDotControl
 * controller. The factories create or accept the GObject and pass it to ComponentFactory, and the
 * ObjectSystem below forwards the awake call to Awake. Awake binds the controller and registers
 * the component in GObjectHelper, and Dispose unregisters it and clears the references.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBtn_menuAwakeSystem : AwakeSystem<FUIBtn_menu, GObject>
	{
		public override void Awake(FUIBtn_menu self, GObject go)
		{
		    self.Awake(go);
		}
	}

	public sealed class FUIBtn_menu: FUI
	{
		public const string UIPackageName = "LobbyTop";
		public const string UIResName = "Btn_menu";

		public GButton self;
		public Controller redDotControl;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIBtn_menu CreateInstance()
		{
			return ComponentFactory.Create<FUIBtn_menu, GObject>(CreateGObject(),false);
		}

		public static ETTask<FUIBtn_menu> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIBtn_menu> tcs = new ETTaskCompletionSource<FUIBtn_menu>();
			// The returned task stays pending until the package's creation callback delivers the
			// GObject.
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUIBtn_menu, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUIBtn_menu Create(GObject go)
		{
			return ComponentFactory.Create<FUIBtn_menu, GObject>(go, false);
		}
		
		public static FUIBtn_menu GetFromPool(GObject go)
		{
			var c = GObjectHelper.Get<FUIBtn_menu>(go);
			if (c == null)
			{
				c = FUIBtn_menu.Create(go);
			}
			// Set on both a found instance and a newly created one.
			c.isFromFGUIPool = true;
			return c;
		}

		public void Awake(GObject go)
		{
			// Null input leaves the component unbound and unregistered.
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			this.self = (GButton)go;
			GObjectHelper.Add(this.self, this);
			
			// A GObject that is not a component leaves redDotControl null.
			var com = go.asCom;
			if (com != null)
			{
				this.redDotControl = com.GetController("redDotControl");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.redDotControl = null;
		}
	}
}
