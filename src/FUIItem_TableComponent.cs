/*
 * Groups the seat buttons of one table item. Awake wraps every child of the parent view that
 * belongs to the given group as a seat component, keeping child order. Init then gives each seat
 * its position by list index, and Join refreshes a single seat.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_TableComponentAwakeSystem: AwakeSystem<FUIItem_TableComponent, GGroup>
	{
		public override void Awake(FUIItem_TableComponent self, GGroup group)
		{
			self.Awake(group);
		}
	}
	
	public class FUIItem_TableComponent :Component
	{
		private GComponent fui;
		private List<FUIBtn_SeatComponent> Seat_List;
		private int tableIndex;

		public void Awake(GGroup group)
		{
			fui = GetParent<FUI>().GObject as GComponent;
			Seat_List = new List<FUIBtn_SeatComponent>();
			for (int i = 0; i < fui.numChildren; i++)
			{
				if (fui.GetChildAt(i).group == group)
				{
					Seat_List.Add(FUIBtn_SeatComponent.Create(fui.GetChildAt(i),this));
				}
			}
		}
		
		
		public void Init(int tableIndex, TableDetail info)
		{
			this.tableIndex = tableIndex;
			for (int i = 0; i < Seat_List.Count; i++)
			{
				// The list index is both the seat position and the TableRoles index, so TableRoles
				// needs at least as many entries as there are seats.
				Seat_List[i].Init(info.Id,i,info.TableRoles[i]);
			}
			
		}


		public void Join(int pos)
		{
			Seat_List[pos].UpdateSeatState();
		}

		public override void Dispose()
		{
			if(IsDisposed)
				return;
			base.Dispose();
			for (int i = 0; i < Seat_List.Count; i++)
			{
				// Each seat's Dispose also disposes its seat view.
				Seat_List[i].Dispose();
			}
			Seat_List.Clear();
			Seat_List = null;
		}
		
	}
}
