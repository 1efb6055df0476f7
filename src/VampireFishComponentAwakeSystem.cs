/*
 * Forwards the framework's awake callback for VampireFishComponent to that component's own Awake
 * method.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
using ETHotfix.Hw;

namespace ETHotfix
{
    [ObjectSystem]
    public class VampireFishComponentAwakeSystem : AwakeSystem<VampireFishComponent>
    {
        public override void Awake(VampireFishComponent self)
        {
            self.Awake();
        }
    }
}
