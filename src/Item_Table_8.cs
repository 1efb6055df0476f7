/*
 * Wraps the eight-seat table item from the Table_8 package. It exposes the table number text,
 * eight seat buttons and the seats group; unlike the one- and four-seat items, it binds no
 * table-icon controller. The creators feed a GObject through ComponentFactory.Create into Awake,
 * which caches the children and registers the wrapper with GObjectHelper. GetFromPool reuses that
 * registration, and Dispose removes it and clears each field.
 */
using System;
using UnityEngine;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Table_8AwakeSystem : AwakeSystem<FUIItem_Table_8, GObject>
	{
		public override void Awake(FUIItem_Table_8 self, GObject go)
		{
			self.Awake(go);
		}
	}
	public sealed class FUIItem_Table_8: FUI
	{
		public const string UIPackageName = "Table_8";
		public const string UIResName = "Item_Table_8";

		public GComponent self;
		public GTextField tableNumText;
		public GButton seat_1;
		public GButton seat_2;
		public GButton seat_3;
		public GButton seat_4;
		public GButton seat_5;
		public GButton seat_6;
		public GButton seat_7;
		public GButton seat_8;
		public GGroup seatsGroup;
		private static GObject CreateGObject()
		{
			return UIPackage.CreateObject(UIPackageName, UIResName);
		}

		private static void CreateGObjectAsync(UIPackage.CreateObjectCallback result)
		{
			UIPackage.CreateObjectAsync(UIPackageName, UIResName, result);
		}


		public static FUIItem_Table_8 CreateInstance()
		{
			// Synchronous creation, which needs the Table_8 package to be loaded.
			return ComponentFactory.Create<FUIItem_Table_8, GObject>(CreateGObject());
		}

		public static async ETModel.ETTask<FUIItem_Table_8> CreateInstanceAsync(Entity domain)
		{
			// The domain argument is not read; the task completes when FUIItem_Table_8 is created
			// inside the callback.
			ETModel.ETTaskCompletionSource<FUIItem_Table_8> tcs = new ETModel.ETTaskCompletionSource<FUIItem_Table_8>();
			CreateGObjectAsync(delegate(GObject go)
			{
				tcs.SetResult(ComponentFactory.Create<FUIItem_Table_8, GObject>(go));
			});
			return await tcs.Task;
		}

		public static FUIItem_Table_8 Create(GObject go)
		{
			return ComponentFactory.Create<FUIItem_Table_8, GObject>(go);
		}

		public static FUIItem_Table_8 GetFromPool(GObject go)
		{
			// On a hit, the existing wrapper keeps its earlier Name and children, and only the
			// pool flag is updated.
			FUIItem_Table_8 ui = GObjectHelper.Get<FUIItem_Table_8>(go);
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
			// Keeps a name given before Awake; only a null, empty or whitespace name is replaced
			// by the Id text.
			if (string.IsNullOrWhiteSpace(Name))
			{
				Name = this.Id.ToString();
			}
            
			this.self = (GComponent)go;
			GObjectHelper.Add(self, this);
			var com = go.asCom;
			if (com != null)
			{
				tableNumText = (GTextField)com.GetChild("tableNumText");
				// Each seat is fetched by its fixed name, seat_1 to seat_8, and a missing child
				// leaves its field null without an error.
				seat_1 = (GButton)com.GetChild("seat_1");
				seat_2 = (GButton)com.GetChild("seat_2");
				seat_3 = (GButton)com.GetChild("seat_3");
				seat_4 = (GButton)com.GetChild("seat_4");
				seat_5 = (GButton)com.GetChild("seat_5");
				seat_6 = (GButton)com.GetChild("seat_6");
				seat_7 = (GButton)com.GetChild("seat_7");
				seat_8 = (GButton)com.GetChild("seat_8");
				seatsGroup = (GGroup)com.GetChild("seatsGroup");
			}
		}

		public override void Dispose()
		{
			// Makes repeat calls no-ops, so the GObjectHelper entry is removed at most once per
			// wrapper.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			GObjectHelper.Remove(self);
			// Only references are cleared here; the seat buttons are not disposed.
			self = null;
			tableNumText = null;
			seat_1 = null;
			seat_2 = null;
			seat_3 = null;
			seat_4 = null;
			seat_5 = null;
			seat_6 = null;
			seat_7 = null;
			seat_8 = null;
			seatsGroup = null;
		}
	}
}
