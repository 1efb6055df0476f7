/*
 * Slots_PANDA game entity: Init checks the slots_panda and slots modules, and EnterRoom rebuilds
 * the FUITable_1Component table UI in the background. The table big award override only calls the
 * empty base.
 */
using ETModel;

namespace ETHotfix
{
	[GameEntity("Slots_PANDA")]
	public class Slots_PANDA_GameEntity : GameEntityBase
	{
		public override async ETTask Init()
		{
			await Init(new string[] { "slots_panda", "slots" });
		}

		public override void EnterRoom()
		{
			base.EnterRoom();
			this.EnterRoomAsync().Coroutine();
		}

		public override void EnterTableBigAward(SeatDetail seatDetail)
		{
			base.EnterTableBigAward(seatDetail);
		}

		private async ETVoid EnterRoomAsync()
		{
			// If the table is already ready, the UI is rebuilt at once.
			if (!Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task.IsCompleted)
			{
				await Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task;
			}
			if (Game.Scene.GetComponent<FUITable_1Component>() != null)
			{
				Game.Scene.RemoveComponent<FUITable_1Component>();
			}
			Game.Scene.GetComponent<GameScene>().AddComponent<FUITable_1Component>();
		}
	}
}
