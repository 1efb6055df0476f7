/*
 * Table list screen for the Table_4 layout, built on TableComponent. Awake runs base.Awake first
 * to register with RoomTableComponent, then builds the view, fills the list and sets the page
 * text, which needs the list stored by CreateTableList. Each item's icon page is chosen by room
 * type. Each scroll end requests the shown page's tables, and RemoveView removes the view by the
 * name CreateView gave it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUITable_4ComponentAwakeSystem : AwakeSystem<FUITable_4Component>
	{
		public override void Awake(FUITable_4Component self)
		{
			self.Awake();
		}
	}
	
	public class FUITable_4Component: TableComponent
	{
		private FUITable_4 fuiTable_4;

		public override void Awake()
		{
			base.Awake();
			CreateView();
			CreateTable();
			UpdatePageText();
			fuiTable_4.TableList.scrollPane.onScrollEnd.Add(RequestTableInfo);
		}

		public override FUIItem_TableComponent CreateObj(GObject gObject, string name, EServerGameId gameId)
		{
			FUIItem_Table_4 fuiItem_Table_4 = FUIItem_Table_4.Create(gObject);
			fuiItem_Table_4.tableNumText.text = name;
			fuiItem_Table_4.Parent = this;

			if (RoomHelper.CurrentRoomType==ERoomType.Vip)
			{
				// The icon page is the game id name plus a suffix: "_VIP" for VIP rooms, "_Rich"
				// for Rich rooms, and no suffix for other rooms.
				fuiItem_Table_4.TableIconControl.selectedPage = gameId.ToString()+"_VIP";
			}
			else if (RoomHelper.CurrentRoomType==ERoomType.Rich)
			{
				fuiItem_Table_4.TableIconControl.selectedPage = gameId.ToString()+"_Rich";
			}
			else
			{
				fuiItem_Table_4.TableIconControl.selectedPage = gameId.ToString();
			}
			return fuiItem_Table_4.AddComponent<FUIItem_TableComponent, GGroup>(fuiItem_Table_4.seatsGroup);
		}

		private void CreateView()
		{
			FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
			fuiTable_4 = FUITable_4.CreateInstance();
			// Must match the name RemoveView passes to FUIComponent.Remove.
			fuiTable_4.Name = "Table_4";
			fuiTable_4.MakeFullScreenAndCenter();
			ui.Add(fuiTable_4,true);
		}

		public void CreateTable()
		{
			CreateTableList(fuiTable_4.TableList);
		}
		
		public void RequestTableInfo()
		{
			// Converts the scroll pane's 0-based page to the 1-based page number sent in the
			// request.
			int pageX = fuiTable_4.TableList.scrollPane.currentPageX+1;
			Game.Scene.GetComponent<RoomTableComponent>().RequestTableInfo(pageX);
		}

		public override void RemoveView()
		{
			Game.Scene.GetComponent<FUIComponent>().Remove("Table_4");
		}

		public void UpdatePageText()
		{
			fuiTable_4.pageInfoText.text = GetPage();
		}
		
		public override void RemoveComponent()
		{
			this.Entity.RemoveComponent<FUITable_4Component>();
		}
	}
}
