/*
 * Wraps the Table_4 list view, which has the TableList list and the pageInfoText text field. All
 * creation paths run through ComponentFactory.Create into Awake, via the system below. Awake
 * resolves both children and registers the wrapper on its GObject with GObjectHelper. GetFromPool
 * reads that registration, and Dispose deletes it.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUITable_4AwakeSystem : AwakeSystem<FUITable_4, GObject>
	{
		public override void Awake(FUITable_4 self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUITable_4: FUI
	{
		public const string UIPackageName = "Table_4";
		public const string UIResName = "Table_4";

		public GComponent self;
		public GList TableList;
		public GTextField pageInfoText;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject("Table_4", "Table_4");
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync("Table_4", "Table_4", result);
		}


		public static FUITable_4 CreateInstance()
		{
			// Synchronous: the Table_4 package must already be loaded.
			return ComponentFactory.Create<FUITable_4, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUITable_4> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUITable_4> tcs = new ETModel.ETTaskCompletionSource<FUITable_4>();
			// The callback fires once FairyGUI has built the object, and the wrapper is created
			// inside it.
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUITable_4, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUITable_4 Create(GObject go)
		{
			return ComponentFactory.Create<FUITable_4, GObject>(go);
		}

		public static FUITable_4 GetFromPool(GObject go)
		{
			// A hit returns the wrapper registered by an earlier Awake for this same GObject.
			FUITable_4 ui = GObjectHelper.Get<FUITable_4>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				// Returns early for a null GObject, leaving the wrapper unbound and with no
				// children.
				return;
			}
            
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
            
			// Throws for a GObject that is not a GComponent.
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				TableList = (GList)com.GetChild("TableList");
				pageInfoText = (GTextField)com.GetChild("pageInfoText");
			}
		}

		public override void Dispose()
		{
			// A second Dispose returns here and does not reach GObjectHelper.Remove.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			TableList = null;
			pageInfoText = null;
		}
	}
}
