/*
 * Passes the framework's Awake event for LightningCannonComponent, with both GameObject arguments,
 * on to the component's own Awake.
 */
using UnityEngine;

namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class LightningCannonComponentAwakeSystem : AwakeSystem<LightningCannonComponent, GameObject, GameObject>
    {
        public override void Awake(LightningCannonComponent self, GameObject go, GameObject go_bg)
        {
            self.Awake(go, go_bg);
        }
    }
}
