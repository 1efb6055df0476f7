/*
 * Registers the Awake hook that passes the main UI component to SlotsFFFMainFSMComponent.Awake on
 * creation.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class SSlotsFFFMainFSMComponentAwakeSystem : AwakeSystem<SlotsFFFMainFSMComponent, FUIFFFMainComponent>
    {
        public override void Awake(SlotsFFFMainFSMComponent self, FUIFFFMainComponent main)
        {
            self.Awake(main);
        }
    }
}
