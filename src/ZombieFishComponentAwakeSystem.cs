/*
 * Registers the awake step that runs ZombieFishComponent's own Awake setup when it is created.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class ZombieFishComponentAwakeSystem : AwakeSystem<ZombieFishComponent>
    {
        public override void Awake(ZombieFishComponent self)
        {
            self.Awake();
        }
    }
}
