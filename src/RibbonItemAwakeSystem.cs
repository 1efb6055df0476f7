/*
 * Passes the AwakeSystem call, with its GameObject and AwardPoolComponent, on to RibbonItem.Awake.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class RibbonItemAwakeSystem : AwakeSystem<RibbonItem, GameObject, AwardPoolComponent>
    {
        public override void Awake(RibbonItem self, GameObject a, AwardPoolComponent poolComponent)
        {
            self.Awake(a, poolComponent);
        }
    }
}
