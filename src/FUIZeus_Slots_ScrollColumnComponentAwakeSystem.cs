/*
 * Awake system that forwards the column view and its column index to the column component's Awake
 * when the component is created.
 */
using ETModel;
using FairyGUI;
using UnityEngine;
using FairyGUI.Utils;
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_Slots_ScrollColumnComponentAwakeSystem : AwakeSystem<FUIZeus_Slots_ScrollColumnComponent, FUIZeus_Slots_ScrollColumn, int>
    {

        public override void Awake(FUIZeus_Slots_ScrollColumnComponent self, FUIZeus_Slots_ScrollColumn a, int index)
        {
            self.Awake(a, index);
        }
    }
}
