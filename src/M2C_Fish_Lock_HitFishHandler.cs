/*
 * Subtracts message.Gold from the score of the player named by RoleId. This happens only when the
 * table has been entered and the player is known and in Work state; otherwise the message is
 * dropped.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_Lock_HitFishHandler : AMHandler<M2C_Fish_Lock_HitFish>
    {
        protected override ETTask Run(Session session, M2C_Fish_Lock_HitFish message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.RoleId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        player.ReduceScore(message.Gold);
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
