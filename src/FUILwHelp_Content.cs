/*
 * Wraps the fish_lw@LwBaiKe package's LwHelp_Content component in an ET component. It binds a
 * GList named list and wraps the YaFen child as a FUIFishYaFenLimit. The factories create or
 * accept the GObject and pass it to ComponentFactory. Awake registers this component in
 * GObjectHelper and binds the children, and Dispose unregisters it, disposes the YaFen wrapper and
 * clears the list reference.
 */
using FairyGUI;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUILwHelp_ContentAwakeSystem : AwakeSystem<FUILwHelp_Content, GObject>
	{
		public override void Awake(FUILwHelp_Content self, GObject go)
		{
		    self.Awake(go);
		}
	}

	public sealed class FUILwHelp_Content: FUI
	{
		public const string UIPackageName = "fish_lw@LwBaiKe";
		public const string UIResName = "LwHelp_Content";

		public GComponent self;
		public GList list;
		public FUIFishYaFenLimit YaFen;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUILwHelp_Content CreateInstance()
		{
			return ComponentFactory.Create<FUILwHelp_Content, GObject>(CreateGObject(),false);
		}

		public static ETTask<FUILwHelp_Content> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUILwHelp_Content> tcs = new ETTaskCompletionSource<FUILwHelp_Content>();
			CreateGObjectAsync((go)=>
            {
				tcs.SetResult(ComponentFactory.Create<FUILwHelp_Content, GObject>(go, false)); 
            } );
			return tcs.Task;
		}
		
		public static FUILwHelp_Content Create(GObject go)
		{
			return ComponentFactory.Create<FUILwHelp_Content, GObject>(go, false);
		}
		
		public static FUILwHelp_Content GetFromPool(GObject go)
		{
			// A hit returns the existing wrapper, so go is not wrapped twice.
			var c = GObjectHelper.Get<FUILwHelp_Content>(go);
			if (c == null)
			{
				c = FUILwHelp_Content.Create(go);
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
			
			// Throws InvalidCastException if go is not a GComponent.
			this.self = (GComponent)go;
			GObjectHelper.Add(this.self, this);
			
			var com = go.asCom;
			if (com != null)
			{
				// list is only referenced, while YaFen gets a wrapper component of its own that
				// Dispose must release.
				this.list = (GList)com.GetChild("list");
				this.YaFen = FUIFishYaFenLimit.Create(com.GetChild("YaFen"));
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			
			// Repeated calls stop at the IsDisposed guard above.
			base.Dispose();

			GObjectHelper.Remove(this.self);
			this.self = null;
			this.list = null;
			this.YaFen.Dispose();
			this.YaFen = null;
		}
	}
}
