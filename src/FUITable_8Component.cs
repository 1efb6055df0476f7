/*
 * Table list screen for the Table_8 layout, built on TableComponent. Awake registers with
 * RoomTableComponent through base.Awake, then builds the view, fills the list and sets the page
 * text. Unlike the other layouts, CreateObj sets only the table name and never picks an icon page.
 * Each scroll end requests the tables of the page now shown.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUITable_8ComponentAwakeSystem : AwakeSystem<FUITable_8Component>
	{
		public override void Awake(FUITable_8Component self)
		{
			self.Awake();
		}
	}
	
	public class FUITable_8Component: TableComponent
	{
		private FUITable_8 fuiTable_8;

		public override void Awake()
		{
			base.Awake();
			CreateView();
			CreateTable();
			UpdatePageText();
			fuiTable_8.TableList.scrollPane.onScrollEnd.Add(RequestTableInfo);
		}
		
		public void RequestTableInfo()
		{
			// Page 0 of the scroll pane is requested as page 1.
			int pageX = fuiTable_8.TableList.scrollPane.currentPageX+1;
			Game.Scene.GetComponent<RoomTableComponent>().RequestTableInfo(pageX);
		}
		
		public override FUIItem_TableComponent CreateObj(GObject gObject, string name, EServerGameId gameId)
		{
			FUIItem_Table_8 fuiItem_Table_8 = FUIItem_Table_8.Create(gObject);
			fuiItem_Table_8.tableNumText.text = name;
			fuiItem_Table_8.Parent = this;
			// The item's seats group marks which children become seat buttons.
			return fuiItem_Table_8.AddComponent<FUIItem_TableComponent, GGroup>(fuiItem_Table_8.seatsGroup);
		}

		private void CreateView()
		{
			FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
			fuiTable_8 = FUITable_8.CreateInstance();
			// Must match the name removed in RemoveView.
			fuiTable_8.Name = "Table_8";
			fuiTable_8.MakeFullScreenAndCenter();
			ui.Add(fuiTable_8,true);
		}

		public override void RemoveView()
		{
			Game.Scene.GetComponent<FUIComponent>().Remove("Table_8");
		}
		
		public void CreateTable()
		{
			CreateTableList(fuiTable_8.TableList);
		}

		public void UpdatePageText()
		{
			fuiTable_8.pageInfoText.text = GetPage();
		}
		
		
		public override void RemoveComponent()
		{
			this.Entity.RemoveComponent<FUITable_8Component>();
		}
	}
}
