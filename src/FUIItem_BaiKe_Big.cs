/*
 * Wraps the Item_BaiKe_Big resource of fish_allgame as a label, caching its TypeControl controller
 * and its crazy loader. The static factories create or reuse the wrapper, and Awake binds the
 * wrapper to its object through GObjectHelper. Dispose removes that binding and clears both
 * references.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_BaiKe_BigAwakeSystem: AwakeSystem<FUIItem_BaiKe_Big, GObject>
	{
		public override void Awake(FUIItem_BaiKe_Big self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}

	public sealed class FUIItem_BaiKe_Big: FUI
	{
		public const string UIPackageName = "fish_allgame@FishAllGame";
		public const string UIResName = "Item_BaiKe_Big";
		public FairyGUI.GLabel self;
		public FairyGUI.Controller TypeControl;
		public FairyGUI.GLoader crazy;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}
		
		public static FUIItem_BaiKe_Big CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_BaiKe_Big, GObject>(CreateGObject(), false);
		}
		
		public static ETTask<FUIItem_BaiKe_Big> CreateInstanceAsync(Entity domain)
		{
			ETTaskCompletionSource<FUIItem_BaiKe_Big> tcs = new ETTaskCompletionSource<FUIItem_BaiKe_Big>();
			CreateGObjectAsync((go) => { tcs.SetResult(ComponentFactory.Create<FUIItem_BaiKe_Big, GObject>(go, false)); });
			return tcs.Task;
		}

		public static FUIItem_BaiKe_Big Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_BaiKe_Big, GObject>(go, false);
		}

		/// <summary>
		/// Reuses the wrapper already bound to this object, or creates one when none is bound; in
		/// both cases the wrapper is flagged as taken from the FGUI pool.
		/// </summary>
		public static FUIItem_BaiKe_Big GetFromPool(GObject go)
		{
			FUIItem_BaiKe_Big fui = GObjectHelper.Get<FUIItem_BaiKe_Big>(go);
			if (fui == null)
			{
				fui = FUIItem_BaiKe_Big.Create(go);
			}
			fui.isFromFGUIPool = true;
			return fui;
		}

		public void Awake(FairyGUI.GObject go)
		{
			if (go == null)
			{
				return;
			}
			GObject = go;
			if (string.IsNullOrWhiteSpace(this.Name))
			{
				this.Name = this.Id.ToString();
			}
			// self is typed as GLabel, so the cast throws unless the resource is a label.
			self = (FairyGUI.GLabel)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// The controller and the loader are found by name; a loader child of another type
				// makes the cast throw.
				TypeControl = com.GetController("TypeControl");
				crazy = (FairyGUI.GLoader)com.GetChild("crazy");
			}
			
		}
		public override void Dispose()
		{
			if(this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removes the binding made in Awake; the label itself is not disposed here.
			GObjectHelper.Remove(self);
			this.self = null;
			TypeControl = null;
			crazy = null;
		}
	}
}
