/*
 * Registers through [ObjectSystem] an awake step that forwards to the Star Light Princess main
 * component's own Awake.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincessMainComponentAwakeSystem : AwakeSystem<FUIStarLightPrincessMainComponent>
    {
        public override void Awake(FUIStarLightPrincessMainComponent self)
        {
            self.Awake();
        }
    }
}
