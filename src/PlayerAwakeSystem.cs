/*
 * Forwards a Player's awake event, with its seat, to Player.Awake.
 */
using UnityEngine;
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class PlayerAwakeSystem : AwakeSystem<Player, EPlayerPosition>
    {
        public override void Awake(Player self, EPlayerPosition playerPosition)
        {
            self.Awake(playerPosition);
        }
    }
}
