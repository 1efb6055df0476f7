/*
 * Registers an awake system that passes the main UI component to SlotsGatotMainFSMComponent.Awake
 * when that component is created.
 */
using FairyGUI;
using ETModel;
using ETModel.FSM;

namespace ETHotfix
{
    [ObjectSystem]
    public class SlotsGatotMainFSMComponentAwakeSystem : AwakeSystem<SlotsGatotMainFSMComponent, FUIGatotMainComponent>
    {
        public override void Awake(SlotsGatotMainFSMComponent self, FUIGatotMainComponent a)
        {
            self.Awake(a);
        }
    }
}
