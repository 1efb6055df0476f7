/*
 * Acts only for the local player: it calls ShowHuoNiao on that player's cannon and forwards a
 * serialized HuoniaogongTransmit through TransmitMessageComponent. It runs after table entry and
 * in Work state, and reads no field of the message.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_HNGHandler : AMHandler<M2C_HNG>
    {
        protected override ETTask Run(Session session, M2C_HNG message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().Self;
                if (player.PlayerState == EPlayerState.Work)
                {
                    Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<CannonShow>().GetComponent<HuoniaoShowComponent>().ShowHuoNiao();
                    Game.Scene.GetComponent<TransmitMessageComponent>().Send(JsonHelper.ToJson(new HuoniaogongTransmit()));

                }
            }
            return ETTask.CompletedTask;
        }
    }
}
