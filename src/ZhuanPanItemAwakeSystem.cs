/*
 * Forwards a ZhuanPanItem's awake event, with its GameObject and AwardPoolComponent arguments, to
 * the item's own Awake method.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class ZhuanPanItemAwakeSystem : AwakeSystem<ZhuanPanItem, GameObject, AwardPoolComponent>
    {
        public override void Awake(ZhuanPanItem self, GameObject a, AwardPoolComponent poolComponent)
        {
            self.Awake(a, poolComponent);
        }
    }
}
