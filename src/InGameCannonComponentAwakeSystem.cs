/*
 * Registers the awake handler that forwards InGameCannonComponent creation to its own Awake.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class InGameCannonComponentAwakeSystem : AwakeSystem<InGameCannonComponent>
    {
        public override void Awake(InGameCannonComponent self)
        {
            self.Awake();
        }
    }
}
