/*
 * Game entity for "Card_PAMAN". Init loads the card_paman resources. Entering a room waits until
 * the room table component's task has completed, then rebuilds the table view.
 */
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
	[GameEntity("Card_PAMAN")]
	public class Card_PAMAN_GameEntity : GameEntityBase
	{
        public override async ETTask Init()
        {
            await Init("card_paman");
        }

        public override void EnterRoom()
        {
            base.EnterRoom();
            EnterRoomAsync().Coroutine();
        }

        private async ETVoid EnterRoomAsync()
        {
            // If the task has already completed, the await is skipped and the view is rebuilt
            // straight away.
            if (!Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task.IsCompleted)
            {
                await Game.Scene.GetComponent<RoomTableComponent>().Tcs.Task;
            }
            // A table view held by Game.Scene is removed before a fresh one is added under the
            // GameScene component.
            if (Game.Scene.GetComponent<FUITable_1Component>() != null)
            {
                Game.Scene.RemoveComponent<FUITable_1Component>();
            }
            Game.Scene.GetComponent<GameScene>().AddComponent<FUITable_1Component>();
        }

        public override void EnterTableBigAward(SeatDetail seatDetail)
        {
            base.EnterTableBigAward(seatDetail);
        }
    }
}
