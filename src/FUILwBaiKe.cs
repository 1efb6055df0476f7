/*
 * Wraps the fish_lw@LwBaiKe package's LwBaiKe component in an ET component made of two child
 * wrappers: a FUIWindow_Help named BaseWindow and a FUILwHelp_Content named help. The factories
 * create or accept the GObject and pass it to ComponentFactory. Awake registers this component in
 * GObjectHelper and wraps both children, and Dispose unregisters it and disposes them.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUILwBaiKeAwakeSystem : AwakeSystem<FUILwBaiKe, GObject>
	{
		public override void Awake(FUILwBaiKe self, GObject go)
		{
		    self.Awake(go);
		}
	}

	public sealed class FUILwBaiKe: FUI
	{
		public const string UIPackageName = "fish_lw@LwBaiKe";
		public const string UIResName = "LwBaiKe";

		public GComponent self;
		public FUIWindow_Help BaseWindow;
		public FUILwHelp_Content help;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUILwBaiKe CreateInstance()
		{
			return ComponentFactory.Create<FUILwBaiKe, GObject>(CreateGObject(),false);
		}

		public static ETTask<FUILwBaiKe> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUILwBaiKe> tcs = new ETTaskCompletionSource<FUILwBaiKe>();
			// The task completes inside the package's async creation callback.
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUILwBaiKe, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUILwBaiKe Create(GObject go)
		{
			return ComponentFactory.Create<FUILwBaiKe, GObject>(go, false);
		}
		
		public static FUILwBaiKe GetFromPool(GObject go)
		{
			// An existing registration wins; a new component is created only when go has none.
			var c = GObjectHelper.Get<FUILwBaiKe>(go);
			if (c == null)
			{
				c = FUILwBaiKe.Create(go);
			}
			c.isFromFGUIPool = true;
			return c;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
			
			this.GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// Both children are wrapped through their Create, and each receives the child
				// GObject found by name.
				this.BaseWindow = FUIWindow_Help.Create(com.GetChild("BaseWindow"));
				this.help = FUILwHelp_Content.Create(com.GetChild("help"));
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
			// The child wrappers are disposed after base disposal and unregistering, and then
			// their references are cleared.
			this.BaseWindow.Dispose();
			this.BaseWindow = null;
			this.help.Dispose();
			this.help = null;
		}
	}
}
