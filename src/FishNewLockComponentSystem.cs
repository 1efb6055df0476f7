/*
 * Hooks FishNewLockComponent into the framework lifecycle: the awake system calls its Awake when
 * it is created, and the update system calls its Update every frame.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FishNewLockComponentAwakeSystem : AwakeSystem<FishNewLockComponent>
    {
        public override void Awake(FishNewLockComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class FishNewLockComponentUpdateSystem : UpdateSystem<FishNewLockComponent>
    {
        public override void Update(FishNewLockComponent self)
        {
            self.Update();
        }
    }
}
