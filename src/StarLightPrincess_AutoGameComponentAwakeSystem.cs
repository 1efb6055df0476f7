/*
 * Runs StarLightPrincess_AutoGameComponent's own Awake when that component is created without
 * arguments.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class StarLightPrincess_AutoGameComponentAwakeSystem : AwakeSystem<StarLightPrincess_AutoGameComponent>
    {
        public override void Awake(StarLightPrincess_AutoGameComponent self)
        {
            self.Awake();
        }
    }
}
