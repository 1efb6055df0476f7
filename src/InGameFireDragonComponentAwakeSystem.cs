/*
 * Hooks InGameFireDragonComponent into the framework's awake step, so that creating it calls its
 * Awake method.
 */
using DG.Tweening;
using Spine.Unity;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class InGameFireDragonComponentAwakeSystem : AwakeSystem<InGameFireDragonComponent>
    {
        public override void Awake(InGameFireDragonComponent self)
        {
            self.Awake();
        }
    }
}
