/*
 * Forwards the GameObject given at creation of an Item_FirePhoenixBoomComponent to its Awake
 * method.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Item_FirePhoenixBoomComponentAwakeSystem : AwakeSystem<Item_FirePhoenixBoomComponent, GameObject>
    {
        public override void Awake(Item_FirePhoenixBoomComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }
}
