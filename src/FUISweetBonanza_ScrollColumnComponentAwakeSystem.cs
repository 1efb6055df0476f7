/*
 * Lets the framework build FUISweetBonanza_ScrollColumnComponent with a column view and an int,
 * passing both unchanged to its Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_ScrollColumnComponentAwakeSystem : AwakeSystem<FUISweetBonanza_ScrollColumnComponent, FUISweetBonanza_ScrollColumn, int>
    {
        public override void Awake(FUISweetBonanza_ScrollColumnComponent self, FUISweetBonanza_ScrollColumn a, int b)
        {
            self.Awake(a, b);
        }
    }
}
