/*
 * Applies the auto-fire state from the server to the player named by RoleId. Messages that arrive
 * before table entry finishes, or that name an unknown player or a player not in Work state, are
 * dropped.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_AutoFireHandler : AMHandler<M2C_Fish_AutoFire>
    {
        protected override ETTask Run(Session session, M2C_Fish_AutoFire message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.RoleId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        player.UseAtuoFire(message.BAutoFire);
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
