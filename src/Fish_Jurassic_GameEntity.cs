/*
 * Fish_Jurassic game entity: Init checks four modules from fish_common to fish_jurassic, and
 * EnterRoom rebuilds the FUITable_4Component table UI in the background. A table big award raises
 * ShowView_FishTableAward tagged "Fish_Jurassic".
 */
using ETModel;

namespace ETHotfix
{
	[GameEntity("Fish_Jurassic")]
	public class Fish_Jurassic_GameEntity : GameEntityBase
	{
		public override async ETTask Init()
		{
			await Init(new string[] { "fish_common", "fish_new_common", "fish_allgame", "fish_jurassic" });
		}

		public override void EnterRoom()
		{
			base.EnterRoom();
			this.EnterRoomAsync().Coroutine();
		}

		public override void EnterTableBigAward(SeatDetail seatDetail)
		{
			base.EnterTableBigAward(seatDetail);
			Game.EventSystem.Run("ShowView_FishTableAward", new object[] { seatDetail, "Fish_Jurassic" });
		}

		private async ETVoid EnterRoomAsync()
		{
			if (!Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task.IsCompleted)
			{
				await Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task;
			}
			// Removing an existing table UI first means each room entry gets a new one instead of
			// keeping the old one.
			if (Game.Scene.GetComponent<FUITable_4Component>() != null)
			{
				Game.Scene.RemoveComponent<FUITable_4Component>();
			}
			Game.Scene.GetComponent<GameScene>().AddComponent<FUITable_4Component>();
		}
	}
}
