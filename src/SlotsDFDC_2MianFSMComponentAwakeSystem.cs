/*
 * Registers the awake hook that hands FUIDFDC_2MainComponent to a new
 * SlotsDFDC_2MianFSMComponent's Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class SlotsDFDC_2MianFSMComponentAwakeSystem : AwakeSystem<SlotsDFDC_2MianFSMComponent,FUIDFDC_2MainComponent>
    {
        public override void Awake(SlotsDFDC_2MianFSMComponent self, FUIDFDC_2MainComponent main)
        {
	        self.Awake(main);
        }
    }
}
