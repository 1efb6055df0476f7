/*
 * Wraps the four-seat table item from the Table_4 package. It exposes the table-icon controller,
 * the table number text, four seat buttons and their group. The static creators all go through
 * ComponentFactory.Create, and the system below forwards the GObject to Awake. Awake caches the
 * named children and registers the wrapper in GObjectHelper for GetFromPool. Dispose clears the
 * same set of fields.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Table_4AwakeSystem : AwakeSystem<FUIItem_Table_4, GObject>
	{
		public override void Awake(FUIItem_Table_4 self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_Table_4: FUI
	{
		public const string UIPackageName = "Table_4";
		public const string UIResName = "Item_Table_4";

		public GComponent self;
		public Controller TableIconControl;
		public GTextField tableNumText;
		public GButton seat_1;
		public GButton seat_2;
		public GButton seat_3;
		public GButton seat_4;
		public GGroup seatsGroup;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIItem_Table_4 CreateInstance()
		{
			// Needs the Table_4 package to be loaded before the call, because the object is
			// created synchronously.
			return ComponentFactory.Create<FUIItem_Table_4, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUIItem_Table_4> CreateInstanceAsync(Entity domain)
		{
			ETModel.ETTaskCompletionSource<FUIItem_Table_4> tcs = new ETModel.ETTaskCompletionSource<FUIItem_Table_4>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Table_4, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIItem_Table_4 Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Table_4, GObject>(go);
		}

		public static FUIItem_Table_4 GetFromPool(GObject go)
		{
			// Returns any wrapper already registered for this GObject, so pooled list items keep
			// their cached child references.
			FUIItem_Table_4 ui = GObjectHelper.Get<FUIItem_Table_4>(go);
			if (ui == null)
			{
				ui = Create(go);
			}
			// The flag is set whatever the branch taken, so callers can tell a pooled wrapper from
			// one made by CreateInstance.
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
            
			// Throws on a GObject that is not a GComponent; every later lookup depends on this
			// cast.
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				TableIconControl = com.GetController("TableIconControl");
				tableNumText = (GTextField)com.GetChild("tableNumText");
				// Seats are fetched by their fixed names seat_1 to seat_4, and a missing name
				// leaves that field null.
				seat_1 = (GButton)com.GetChild("seat_1");
				seat_2 = (GButton)com.GetChild("seat_2");
				seat_3 = (GButton)com.GetChild("seat_3");
				seat_4 = (GButton)com.GetChild("seat_4");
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
			// Dropping the binding stops GetFromPool from returning this disposed wrapper for the
			// same GObject.
			GObjectHelper.Remove(self);
			self = null;
			TableIconControl = null;
			tableNumText = null;
			seat_1 = null;
			seat_2 = null;
			seat_3 = null;
			seat_4 = null;
			seatsGroup = null;
		}
	}
}
