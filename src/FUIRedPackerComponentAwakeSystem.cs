/*
 * Forwards the framework's awake event for FUIRedPackerComponent to that component's own Awake
 * method.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIRedPackerComponentAwakeSystem : AwakeSystem<FUIRedPackerComponent>
    {
        public override void Awake(FUIRedPackerComponent self)
        {
            self.Awake();
        }
    }
}
