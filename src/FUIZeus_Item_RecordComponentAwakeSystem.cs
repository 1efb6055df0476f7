/*
 * Registers an awake system that forwards creation of FUIZeus_Item_RecordComponent to its
 * parameterless Awake.
 */
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_Item_RecordComponentAwakeSystem : AwakeSystem<FUIZeus_Item_RecordComponent>
    {
        public override void Awake(FUIZeus_Item_RecordComponent self)
        {
            self.Awake();
        }
    }
}
