/*
 * Sets a player's cannon rate from Nb1Pb. This happens only once the table has been entered, and
 * only for a known player in Work state; any other case drops the message.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_PbHandler : AMHandler<M2C_Fish_Pb>
    {
        protected override ETTask Run(Session session, M2C_Fish_Pb message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.RoleId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        player.SetCannonRate(message.Nb1Pb);
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
