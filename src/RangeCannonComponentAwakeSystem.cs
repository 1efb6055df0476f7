/*
 * Forwards both GameObject arguments, in order, to RangeCannonComponent.Awake when that component
 * is created.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class RangeCannonComponentAwakeSystem : AwakeSystem<RangeCannonComponent,GameObject,GameObject>
    {
        public override void Awake(RangeCannonComponent self, GameObject a,GameObject b)
        {
            self.Awake(a,b);
        }
    }
}
