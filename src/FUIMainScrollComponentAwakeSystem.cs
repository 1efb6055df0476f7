/*
 * Registers an awake system that calls Awake on each newly created FUIDFDCMainComponent.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMainScrollComponentAwakeSystem : AwakeSystem<FUIDFDCMainComponent>
    {
        public override void Awake(FUIDFDCMainComponent self)
        {
            self.Awake();
        }
    }
}
