/*
 * Table list screen for the Table_1 layout, built on TableComponent. Awake's order matters:
 * base.Awake registers with RoomTableComponent, CreateView builds fuiTable_1, CreateTable fills
 * the list from it, and UpdatePageText needs the list that CreateTableList stored. Each time a
 * scroll ends, the new page's tables are requested. RemoveView removes the screen by the same name
 * CreateView gave it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUITable_1ComponentAwakeSystem : AwakeSystem<FUITable_1Component>
	{
		public override void Awake(FUITable_1Component self)
		{
			self.Awake();
		}
	}
	
	public class FUITable_1Component: TableComponent
	{
		private FUITable_1 fuiTable_1;

		public override void Awake()
		{
			base.Awake();
			CreateView();
			CreateTable();
			UpdatePageText();
			fuiTable_1.TableList.scrollPane.onScrollEnd.Add(RequestTableInfo);
		}

		public override FUIItem_TableComponent CreateObj(GObject gObject, string name, EServerGameId gameId)
		{
			FUIItem_Table_1 fuiItem_Table_1 = FUIItem_Table_1.Create(gObject);
			fuiItem_Table_1.tableNumText.text = name;
			fuiItem_Table_1.Parent = this;

			if (RoomHelper.CurrentRoomType==ERoomType.Vip)
			{
				// VIP rooms pick the controller page named after the game id plus "_VIP"; all
				// other rooms use the bare game id name.
				fuiItem_Table_1.TableIconControl.selectedPage = gameId.ToString()+"_VIP";
			}
			else
			{
				fuiItem_Table_1.TableIconControl.selectedPage = gameId.ToString();
			}
			return fuiItem_Table_1.AddComponent<FUIItem_TableComponent, GGroup>(fuiItem_Table_1.seatsGroup);
		}

		public void CreateTable()
		{
			CreateTableList(fuiTable_1.TableList);
		}

		private void CreateView()
		{
			FUIComponent ui = Game.Scene.GetComponent<FUIComponent>();
			fuiTable_1 = FUITable_1.CreateInstance();
			// This name must match the one RemoveView passes to FUIComponent.Remove.
			fuiTable_1.Name = "Table_1";
			fuiTable_1.MakeFullScreenAndCenter();
			ui.Add(fuiTable_1,true);
		}

		public override void RemoveView()
		{
			Game.Scene.GetComponent<FUIComponent>().Remove("Table_1");
		}
		
		public void RequestTableInfo()
		{
			// currentPageX counts from 0, but the request is 1-based, so the first page asks for
			// page 1.
			int pageX = fuiTable_1.TableList.scrollPane.currentPageX+1;
			Game.Scene.GetComponent<RoomTableComponent>().RequestTableInfo(pageX);
		}

		public void UpdatePageText()
		{
			fuiTable_1.pageInfoText.text = GetPage();
		}
		
		public override void RemoveComponent()
		{
			this.Entity.RemoveComponent<FUITable_1Component>();
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;
			
			base.Dispose();
		}
	}
}
