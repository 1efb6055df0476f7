/*
 * Base class for table list screens. Awake registers the screen as RoomTableComponent.Table.
 * Subclasses build their view and then call CreateTableList, which appends one item per table from
 * TableList.Count up to CurrentCount, so repeated calls add only new tables. Update forwards a
 * seat change to one table, and Dispose returns list items to the pool, disposes them and calls
 * the subclass's RemoveView.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	public abstract class TableComponent : Component ,ITable
	{
		private RoomTableComponent roomTableComponent;
		private GList gList;
		

		public List<FUIItem_TableComponent> TableList { get; private set; }
		
		public abstract FUIItem_TableComponent CreateObj(GObject gObject, string name, EServerGameId gameId);

		public abstract void RemoveView();

		public virtual void Awake()
		{
			TableList = new List<FUIItem_TableComponent>();
			roomTableComponent = Game.Scene.GetComponent<RoomTableComponent>();
			roomTableComponent.Table = this;
		}

		public void CreateTableList(GList gList)
		{
			this.gList = gList;
			// Starting at TableList.Count skips tables already built by earlier calls.
			for (int i = TableList.Count; i < roomTableComponent.CurrentCount; i++)
			{
				TableDetail info = roomTableComponent.GetTableDetailByIndex(i);
				FUIItem_TableComponent fuiItem_Table = 
					CreateObj(gList.AddItemFromPool(), info.Name, (EServerGameId) (roomTableComponent.RoomConfig.Id / 10 * 10));
				fuiItem_Table.Init(i, info);
				TableList.Add(fuiItem_Table);
			}
		}

		public virtual void RemoveComponent()
		{
		}

		public virtual void Update(int tableIndex, int pos)
		{
			TableList[tableIndex].Join(pos);
		}

		public string GetPage()
		{
			//滚动条下方显示的数字
			gList.EnsureBoundsCorrect();

			// Rounds up: 25 tables at 10 per page gives 24/10+1 = 3 pages. With 0 tables, -1/10 is
			// 0 in C#, so the count is 1.
			int pageCount = (roomTableComponent.TotaltableCount -1)/ roomTableComponent.RoomConfig.SignlePageTableCount+1;
			int currentPage = gList.scrollPane.currentPageX+1;
			return $"{currentPage}/{pageCount}";
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;
			base.Dispose();
			gList.RemoveChildrenToPool();
			for (int i = 0; i < TableList.Count; i++)
			{
				TableList[i].Dispose();
			}
			TableList.Clear();
			RemoveView();
		}
	}
}
