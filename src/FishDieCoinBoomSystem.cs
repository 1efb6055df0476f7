/*
 * Passes the GameObject given to ComponentFactory.Create on to FishDieCoinBoom's Awake.
 */
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class FishDieCoinBoomSystem: AwakeSystem<FishDieCoinBoom, GameObject>
    {
        public override void Awake(FishDieCoinBoom self, GameObject a)
        {
            self.Awake(a);
        }
    }
}
