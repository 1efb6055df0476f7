/*
 * Wraps the Table_1 list view, which has the TableList list and the pageInfoText text field.
 * Creation goes through ComponentFactory.Create, and the system below hands the GObject to Awake.
 * Awake caches both children and binds the wrapper in GObjectHelper for GetFromPool. Dispose
 * removes that binding and clears the references.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUITable_1AwakeSystem : AwakeSystem<FUITable_1, GObject>
	{
		public override void Awake(FUITable_1 self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUITable_1: FUI
	{
		public const string UIPackageName = "Table_1";
		public const string UIResName = "Table_1";

		public GComponent self;
		public GList TableList;
		public GTextField pageInfoText;
		private static GObject CreateGObject()
		{
			// The literals are the same values as UIPackageName and UIResName.
			return UIPackage.CreateObject("Table_1", "Table_1");
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync("Table_1", "Table_1", result);
		}


		public static FUITable_1 CreateInstance()
		{
			return ComponentFactory.Create<FUITable_1, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUITable_1> CreateInstanceAsync(Entity domain)
		{
			// Completes only when FairyGUI invokes the callback with the created object.
			ETModel.ETTaskCompletionSource<FUITable_1> tcs = new ETModel.ETTaskCompletionSource<FUITable_1>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUITable_1, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUITable_1 Create(GObject go)
		{
			return ComponentFactory.Create<FUITable_1, GObject>(go);
		}

		public static FUITable_1 GetFromPool(GObject go)
		{
			FUITable_1 ui = GObjectHelper.Get<FUITable_1>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// Reused and new wrappers alike get the pool flag.
			ui.isFromFGUIPool = true;
			return ui;
		}

		public void Awake(GObject go)
		{
			if (go == null)
			{
				return;
			}
            
			GObject = go;
			if (string.IsNullOrWhiteSpace(Name))
			{
				// For example, a blank name with Id 7 becomes "7".
				Name = this.Id.ToString();
			}
            
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// A missing child yields null, while a child that is not a GList makes the cast
				// throw.
				TableList = (GList)com.GetChild("TableList");
				pageInfoText = (GTextField)com.GetChild("pageInfoText");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			// Base disposal runs first, and the registry entry is removed after it.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			TableList = null;
			pageInfoText = null;
		}
	}
}
