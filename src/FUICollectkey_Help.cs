/*
 * Wraps the Collectkey_Help component of the CollectKey package, pairing an FUIWindow_OneButton
 * wrapper for its BaseWindow child with a text field. Awake creates the nested wrapper and caches
 * the text field. Dispose disposes the nested wrapper but only clears the text field reference.
 */
using System.Collections.Generic;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
	public class FUICollectkey_HelpAwakeSystem : AwakeSystem<FUICollectkey_Help, GObject> 
	{
		public override void Awake(FUICollectkey_Help self, GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUICollectkey_Help: FUI
	{
		public const string UIPackageName = "CollectKey";
		public const string UIResName = "Collectkey_Help";
		
		public GComponent self;
		/// <summary>
		/// Created in Awake and disposed in Dispose, so this wrapper owns it.
		/// </summary>
		public FUIWindow_OneButton BaseWindow;
		public GTextField Collectkey_Help;
		private static GObject CreateGObject()
		{
			return FairyGUI.UIPackage.CreateObject(UIPackageName, UIResName);
		}
		
		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			FairyGUI.UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUICollectkey_Help CreateInstance()
		{
			return ComponentFactory.Create<FUICollectkey_Help, GObject>(CreateGObject());
		}

		public static ETModel.ETTask<FUICollectkey_Help> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUICollectkey_Help> tcs = new ETModel.ETTaskCompletionSource<FUICollectkey_Help>();
			CreateGObjectAsync(go => {
				tcs.SetResult(ComponentFactory.Create<FUICollectkey_Help, GObject>(go));});
			return tcs.Task;
		}
		
		public static FUICollectkey_Help Create(GObject go)
		{
			return ComponentFactory.Create<FUICollectkey_Help, GObject>(go);
		}

		public static FUICollectkey_Help GetFromPool(GObject go)
		{
			FUICollectkey_Help component = GObjectHelper.Get<FUICollectkey_Help>(go);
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
				BaseWindow = FUIWindow_OneButton.Create(goc.GetChild("BaseWindow"));
				// The text child shares its name with the resource, so it is looked up by
				// UIResName. Changing UIResName changes both the resource that gets created and
				// the child that is looked up here.
				Collectkey_Help = (GTextField)goc.GetChild(UIResName);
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
			// Requires Awake to have set BaseWindow. It is disposed first, and then the reference
			// is cleared.
			BaseWindow.Dispose();
            BaseWindow = null;
			Collectkey_Help = null;
		}
	}
}
