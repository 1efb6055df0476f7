/*
 * Forwards BulletComponent's awake event to its own Awake method.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class BulletComponentAwakeSystem : AwakeSystem<BulletComponent>
    {
        public override void Awake(BulletComponent self)
        {
            self.Awake();
        }
    }
}
