/*
 * Replays another player's special cannon shot. It acts only once table entry has finished and the
 * sender is a working player in special-cannon state. The message direction then goes to that
 * seat's UserCanonComponent as a broach shot, or as a DianCi shot for any other special cannon
 * type. Any failed check returns a completed task with nothing done.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fire_PangXieHandler: AMHandler<M2C_Fire_PangXie>
    {
        protected override ETTask Run(Session session, M2C_Fire_PangXie message)
        {
            // Messages that arrive before table entry finishes are dropped, not queued.
            if(!Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
                return ETTask.CompletedTask;
            Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.PlayerId);
            if (player == null || player.PlayerState != EPlayerState.Work)
                return ETTask.CompletedTask;
            if (player.InfoInGameUser.IsSpecialCannonState)
            {
                if (player.InfoInGameUser.ESpecialCannon_Type == ESpecialCannon_Type.BroachCannon)
                {
                    Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<CannonShow>().GetComponent<UserCanonComponent>().OtherPlayerFireBroachCannon(message.Direction);
                }
                else
                {
                    Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<CannonShow>().GetComponent<UserCanonComponent>().OtherPlayerFireDianCiCannon(message.Direction);
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
