/*
 * Builds the CollectKeyMain screen from two nested wrappers: the BaseWindow child as an
 * FUIBaseWindow and the Main child as an FUICollectKey. The outer Awake creates both through their
 * Create factories, so each child gets its own entity and GObjectHelper registration. The outer
 * Dispose disposes both children after unregistering itself.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUICollectKeyMainAwakeSystem : AwakeSystem<FUICollectKeyMain, GObject> 
	{
		public override void Awake(FUICollectKeyMain self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICollectKeyMain: FUI
	{
		public const string UIPackageName = "CollectKey";
		public const string UIResName = "CollectKeyMain";
		
		public GComponent self;
		public FUIBaseWindow BaseWindow;
		public FUICollectKey Main;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICollectKeyMain CreateInstance()
		{
			return ComponentFactory.Create<FUICollectKeyMain, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUICollectKeyMain> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUICollectKeyMain> tcs = new ETModel.ETTaskCompletionSource<FUICollectKeyMain>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUICollectKeyMain, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUICollectKeyMain Create(GObject go)
		{
			return ComponentFactory.Create<FUICollectKeyMain, GObject>(go);
		}

		public static FUICollectKeyMain GetFromPool(GObject go)
		{
			FUICollectKeyMain component = GObjectHelper.Get<FUICollectKeyMain>(go);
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
				// This instance creates and owns both child wrappers. The Dispose below is the
				// only place in this class that disposes them.
				BaseWindow = FUIBaseWindow.Create(goc.GetChild("BaseWindow"));
				Main = FUICollectKey.Create(goc.GetChild("Main"));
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
			// Expects Awake to have set BaseWindow and Main. Each child's Dispose returns early
			// once its IsDisposed is set.
			BaseWindow.Dispose();
            BaseWindow = null;
			Main.Dispose();
            Main = null;
		}
	}
}
