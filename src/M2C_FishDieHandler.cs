/*
 * Routes a fish death to the killing player's HandleFishComponent. It does so only after table
 * entry has finished and while that player is in Work state; unknown player ids are ignored.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_FishDieHandler : AMHandler<M2C_FishDie>
    {
        protected override ETTask Run(Session session, M2C_FishDie message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.PlayerId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        player.GetComponent<HandleFishComponent>().FishDie(message);
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
