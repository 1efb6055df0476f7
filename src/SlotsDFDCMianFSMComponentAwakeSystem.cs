/*
 * Registers the awake hook that passes the FUIDFDCMainComponent given at creation to
 * SlotsDFDCMianFSMComponent.Awake.
 */
using ETModel;
using UnityEngine;
using Random = System.Random;
using Vector3 = UnityEngine.Vector3;

namespace ETHotfix
{
    [ObjectSystem]
    public class SlotsDFDCMianFSMComponentAwakeSystem : AwakeSystem<SlotsDFDCMianFSMComponent, FUIDFDCMainComponent>
    {
        public override void Awake(SlotsDFDCMianFSMComponent self, FUIDFDCMainComponent main)
        {
            self.Awake(main);
        }
    }
}
