/*
 * Wraps one tip entry from the Tip package, whose only child is the content text field. FUITip
 * creates five of these through Create, one per slot, and disposes them itself. Awake caches the
 * text field and registers the wrapper in GObjectHelper, which GetFromPool and Dispose rely on.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_TipAwakeSystem : AwakeSystem<FUIItem_Tip, GObject>
	{
		public override void Awake(FUIItem_Tip self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_Tip: FUI
	{
		public const string UIPackageName = "Tip";
		public const string UIResName = "Item_Tip";

		public GComponent self;
		public GTextField content;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIItem_Tip CreateInstance()
		{
			// Builds the GObject at once and then lets ComponentFactory.Create run Awake through
			// the system above.
			return ComponentFactory.Create<FUIItem_Tip, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUIItem_Tip> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_Tip> tcs = new ETModel.ETTaskCompletionSource<FUIItem_Tip>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Tip, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIItem_Tip Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Tip, GObject>(go);
		}

		public static FUIItem_Tip GetFromPool(GObject go)
		{
			// Returns the wrapper already bound to this GObject, or creates and binds a new one.
			FUIItem_Tip ui = GObjectHelper.Get<FUIItem_Tip>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			// FUITip can pass null here when a slot is missing; the wrapper then exists with no
			// bound GObject.
			if (go == null)
			{
				return;
			}
            
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
            
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Null if the component has no child named content.
				content = (GTextField)com.GetChild("content");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removes the mapping that Awake added, so a later lookup on this GObject creates a
			// fresh wrapper.
			GObjectHelper.Remove(self);
			self = null;
			content = null;
		}
	}
}
