/*
 * Turns the speed state on or off for the player named by RoleId. The same table-entered,
 * known-player and Work-state checks apply as in the other player handlers.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_SpeedHandler : AMHandler<M2C_Fish_Speed>
    {
        protected override ETTask Run(Session session, M2C_Fish_Speed message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.RoleId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        player.UseSpeed(message.IsOpen);
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
