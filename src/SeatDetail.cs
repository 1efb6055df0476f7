/*
 * Plain data for one seat. The constructor starts it as not kept, with empty room and table names
 * and the emptySeat state.
 */
namespace ETHotfix
{
	public class SeatDetail
	{
		public bool IsKeepTable;
		public string roomName;
		public string tableName;
		public ESeatState state;
		public long tableId;
		public int posNum;
		public TableRole tableRole;

		public SeatDetail(long tableId, int pos, TableRole tableRole)
		{
			IsKeepTable = false;
			roomName = "";
			tableName = "";
			state = ESeatState.emptySeat;
			this.tableId = tableId;
			posNum = pos;
			this.tableRole = tableRole;
		}
	}
}
