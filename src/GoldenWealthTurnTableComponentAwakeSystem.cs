/*
 * Hooks the ET awake event for GoldenWealthTurnTableComponent, forwarding it to that component's
 * own Awake method.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class GoldenWealthTurnTableComponentAwakeSystem : AwakeSystem<GoldenWealthTurnTableComponent>
    {
        public override void Awake(GoldenWealthTurnTableComponent self)
        {
            self.Awake();
        }
    }
}
