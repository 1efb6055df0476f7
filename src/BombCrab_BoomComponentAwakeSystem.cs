/*
 * Registered as an object system, so that Awake on a BombCrab_BoomComponent hands its GameObject
 * argument to the component's own Awake.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class BombCrab_BoomComponentAwakeSystem : AwakeSystem<BombCrab_BoomComponent, UnityEngine.GameObject>
    {
        public override void Awake(BombCrab_BoomComponent self, UnityEngine.GameObject a)
        {
            self.Awake(a);
        }
    }
}
