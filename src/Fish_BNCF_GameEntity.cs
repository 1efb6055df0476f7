/*
 * Game entity for "Fish_BNCF". Init loads six fish resource groups. Entering a room waits for the
 * room table task and then replaces the table view. A big table award also raises an event that
 * shows the fish award view.
 */
using ETModel;
using System.Threading.Tasks;

namespace ETHotfix
{
    [GameEntity("Fish_BNCF")]
    public class Fish_BNCF_GameEntity : GameEntityBase
    {
        public override async ETTask Init()
        {
            await Init("fish_common",
                "fish_new_common",
                "fish_allgame",
                "fish_bncf",
                "fish_lw",
                "fish_jurassic");
        }

        public override void EnterRoom()
        {
            base.EnterRoom();
            EnterRoomAsync().Coroutine();
        }

        public override void EnterTableBigAward(SeatDetail seatDetail)
        {
            base.EnterTableBigAward(seatDetail);
            // The handler receives an object array with the seat detail first and this entity's
            // game name second.
            Game.EventSystem.Run<object[]>("ShowView_FishTableAward", new object[] { seatDetail, "Fish_BNCF" });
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
            if (Game.Scene.GetComponent<FUITable_4Component>() != null)
            {
                Game.Scene.RemoveComponent<FUITable_4Component>();
            }
            Game.Scene.GetComponent<GameScene>().AddComponent<FUITable_4Component>();
        }
    }
}
