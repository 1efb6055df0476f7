/*
 * Awake system that forwards the phoenix component's awake event to the component's own Awake
 * method.
 */
using DG.Tweening;
using ETModel;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class InGameFirePhoenixComponentAwakeSystem : AwakeSystem<InGameFirePhoenixComponent>
    {
        public override void Awake(InGameFirePhoenixComponent self)
        {
            self.Awake();
        }
    }
}
