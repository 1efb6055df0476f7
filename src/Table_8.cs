/*
 * Wraps the Table_8 list view, which has the TableList list and the pageInfoText text field. The
 * static creators pass a GObject through ComponentFactory.Create, and the system below forwards it
 * to Awake. Awake looks up both children by name and registers the wrapper with GObjectHelper.
 * GetFromPool reuses that registration, and Dispose removes it and nulls the fields.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUITable_8AwakeSystem : AwakeSystem<FUITable_8, GObject>
	{
		public override void Awake(FUITable_8 self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUITable_8: FUI
	{
		public const string UIPackageName = "Table_8";
		public const string UIResName = "Table_8";

		public GComponent self;
		public GList TableList;
		public GTextField pageInfoText;
		private static GObject CreateGObject()
		{
			// The literals have the same values as the package and resource constants.
			return UIPackage.CreateObject("Table_8", "Table_8");
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync("Table_8", "Table_8", result);
		}


		public static FUITable_8 CreateInstance()
		{
			return ComponentFactory.Create<FUITable_8, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUITable_8> CreateInstanceAsync(Entity domain)
		{
			// Bridges FairyGUI's callback to an awaitable ETTask.
			ETModel.ETTaskCompletionSource<FUITable_8> tcs = new ETModel.ETTaskCompletionSource<FUITable_8>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUITable_8, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUITable_8 Create(GObject go)
		{
			return ComponentFactory.Create<FUITable_8, GObject>(go);
		}

		public static FUITable_8 GetFromPool(GObject go)
		{
			// When no wrapper is bound to this GObject yet, Create builds one and Awake registers
			// it.
			FUITable_8 ui = GObjectHelper.Get<FUITable_8>(go);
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
				return;
			}
            
			GObject = go;
			// A name set before Awake is kept; only a blank name is replaced with the Id.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
            
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				// Children are looked up by fixed names, and a missing one leaves its field null.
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
			// The IsDisposed guard above makes this run only once per wrapper.
			base.Dispose();
			GObjectHelper.Remove(self);
			self = null;
			TableList = null;
			pageInfoText = null;
		}
	}
}
