/*
 * MMJL game entity: Init checks the single mmjl module, and EnterRoom rebuilds the
 * FUITable_8Component table UI after the room table is ready. A table big award raises
 * ShowView_MmjlTableAward tagged "MMJL".
 */
using ETModel;

namespace ETHotfix
{
	[GameEntity("MMJL")]
	public class MMJL_GameEntity : GameEntityBase
	{
		public override async ETTask Init()
		{
			await Init(new string[] { "mmjl" });
		}

		public override void EnterRoom()
		{
			base.EnterRoom();
			this.EnterRoomAsync().Coroutine();
		}

		public override void EnterTableBigAward(SeatDetail seatDetail)
		{
			base.EnterTableBigAward(seatDetail);
			Game.EventSystem.Run("ShowView_MmjlTableAward", new object[] { seatDetail, "MMJL" });
		}

		private async ETVoid EnterRoomAsync()
		{
			if (!Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task.IsCompleted)
			{
				await Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task;
			}
			// Any existing FUITable_8Component is removed before a new one is added.
			if (Game.Scene.GetComponent<FUITable_8Component>() != null)
			{
				Game.Scene.RemoveComponent<FUITable_8Component>();
			}
			Game.Scene.GetComponent<GameScene>().AddComponent<FUITable_8Component>();
		}
	}
}
