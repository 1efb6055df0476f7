/*
 * Starts a lock on a fish for the player named by RoleId. The instance id, fish id and fish type
 * from the message go to that player's FishLockComponent, but only after the table-entered,
 * known-player and Work-state checks pass.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_LockHandler : AMHandler<M2C_Fish_Lock>
    {
        protected override ETTask Run(Session session, M2C_Fish_Lock message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.RoleId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        // Arguments are passed in instance id, fish id, fish type order.
                        player.GetComponent<FishLockComponent>().OpenLockFish(message.NLockInsFishID, message.NLockFishId, message.NLockFishType);
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
