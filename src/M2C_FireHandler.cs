/*
 * Replays a shot fired at another seat. When the table has been entered and the bullet's RoleId
 * belongs to a known player in Work state, that player's cannon fires the bullet and the player's
 * score is reduced.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_FireHandler : AMHandler<M2C_Fire>
    {
        protected override ETTask Run(Session session, M2C_Fire message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Player player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerById(message.Bullet.RoleId);
                if (player != null)
                {
                    if (player.PlayerState == EPlayerState.Work)
                    {
                        Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<CannonShow>().GetComponent<UserCanonComponent>().OtherPlayerFire(message.Bullet);
                        // Called without an amount here, while the lock hit handler passes
                        // message.Gold.
                        player.ReduceScore();
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
