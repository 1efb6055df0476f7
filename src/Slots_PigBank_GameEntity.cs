/*
 * Slots_PigBank game entity: Init checks the slots_pigbank and slots modules, and EnterRoom
 * rebuilds the FUITable_1Component table UI. Big table awards use the empty base.
 */
using ETModel;

namespace ETHotfix
{
	[GameEntity("Slots_PigBank")]
	public class Slots_PigBank_GameEntity : GameEntityBase
	{
		public override async ETTask Init()
		{
			await Init(new string[] { "slots_pigbank", "slots" });
		}

		public override void EnterRoom()
		{
			base.EnterRoom();
			this.EnterRoomAsync().Coroutine();
		}

		private async ETVoid EnterRoomAsync()
		{
			if (!Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task.IsCompleted)
			{
				await Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task;
			}
			// Any earlier table UI is removed before adding.
			if (Game.Scene.GetComponent<FUITable_1Component>() != null)
			{
				Game.Scene.RemoveComponent<FUITable_1Component>();
			}
			Game.Scene.GetComponent<GameScene>().AddComponent<FUITable_1Component>();
		}
	}
}
