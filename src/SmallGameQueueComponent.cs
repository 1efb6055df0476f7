/*
 * Hooks SmallGameQueueComponent into the framework: Awake runs its Awake, and each Change event
 * runs Init again.
 */
using ETModel;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class SmallGameQueueComponentAwakeSystem : AwakeSystem<SmallGameQueueComponent>
    {
        public override void Awake(SmallGameQueueComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class SmallGameQueueComponentChangeSystem : ChangeSystem<SmallGameQueueComponent>
    {
        public override void Change(SmallGameQueueComponent self)
        {
            self.Init();
        }
    }
}
