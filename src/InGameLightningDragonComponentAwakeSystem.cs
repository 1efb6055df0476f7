/*
 * Routes the framework's awake step to the lightning dragon component's Awake when it is created.
 */
using ETModel;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

namespace ETHotfix
{
    [ObjectSystem]
    public class InGameLightningDragonComponentAwakeSystem : AwakeSystem<InGameLightningDragonComponent>
    {
        public override void Awake(InGameLightningDragonComponent self)
        {
            self.Awake();
        }
    }
}
