/*
 * Registers an awake system that passes the FUIPANDAMainComponent argument to the FSM component's
 * Awake.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class SlotsPANDAMainFSMComponentAwakeSystem : AwakeSystem<SlotsPANDAMainFSMComponent, FUIPANDAMainComponent>
    {
        public override void Awake(SlotsPANDAMainFSMComponent self, FUIPANDAMainComponent a)
        {
            self.Awake(a);
        }
    }
}
