/*
 * Wraps the one-seat table item from the Table_1 package: a table-icon controller, the table
 * number text, one seat button and the seat group. The static creators build the item through
 * ComponentFactory.Create. Awake resolves the named children and registers the wrapper on its
 * GObject in GObjectHelper, so GetFromPool can find it later. Dispose removes that entry and
 * clears each reference.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	public sealed class FUIItem_Table_1: FUI
	{
		public const string UIPackageName = "Table_1";
		public const string UIResName = "Item_Table_1";

		public GComponent self;
		public Controller TableIconControl;
		public GTextField tableNumText;
		public GButton seat_1;
		public GGroup seatsGroup;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIItem_Table_1 CreateInstance()
		{
			return ComponentFactory.Create<FUIItem_Table_1, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUIItem_Table_1> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_Table_1> tcs = new ETModel.ETTaskCompletionSource<FUIItem_Table_1>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Table_1, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIItem_Table_1 Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Table_1, GObject>(go);
		}

		public static FUIItem_Table_1 GetFromPool(GObject go)
		{
			// Looks up a wrapper bound to this GObject by an earlier Awake; when there is none, it
			// builds a new one.
			FUIItem_Table_1 ui = GObjectHelper.Get<FUIItem_Table_1>(go);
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
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
            
			// Registration uses the cast GObject, the same reference Dispose later removes.
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				TableIconControl = com.GetController("TableIconControl");
				// GetChild gives null for a missing name, and casting null succeeds, so a missing
				// child only leaves its field null; a child of another type throws.
				tableNumText = (GTextField)com.GetChild("tableNumText");
				seat_1 = (GButton)com.GetChild("seat_1");
				seatsGroup = (GGroup)com.GetChild("seatsGroup");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			// Removed after base.Dispose, so the binding is dropped even though the entity is
			// already marked disposed.
			GObjectHelper.Remove(self);
			self = null;
			TableIconControl = null;
			tableNumText = null;
			seat_1 = null;
			seatsGroup = null;
		}
	}
}
