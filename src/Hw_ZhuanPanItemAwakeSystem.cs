/*
 * Passes the prefab instance and the pool to Hw_ZhuanPanItem.Awake on creation.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class Hw_ZhuanPanItemAwakeSystem : AwakeSystem<Hw_ZhuanPanItem, GameObject,ZhuanPanPoolComponent>
    {
        public override void Awake(Hw_ZhuanPanItem self, GameObject a,ZhuanPanPoolComponent b)
        {
            self.Awake(a, b);
        }
    }
}
