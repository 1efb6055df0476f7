/*
 * Awake system that forwards the GameObject given at creation to Drop_GoodsComponent.Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;
using DG.Tweening;
namespace ETHotfix
{
    [ObjectSystem]
    public class Drop_GoodsComponentAwakeSystem : AwakeSystem<Drop_GoodsComponent, GameObject>
    {
        public override void Awake(Drop_GoodsComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }
}
