/*
 * Hooks Item_VampireComponent into the framework loop: the awake system passes its GameObject to
 * Awake, and the update system calls Update every frame, which drives the reel.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Item_VampireComponentUpdateSystem : UpdateSystem<Item_VampireComponent>
    {
        public override void Update(Item_VampireComponent self)
        {
            self.Update();
        }
    }

    [ObjectSystem]
    public class Item_VampireComponentAwakeSystem : AwakeSystem<Item_VampireComponent, GameObject>
    {
        public override void Awake(Item_VampireComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }
}
