/*
 * Routes the ECS awake for a scroll column component, passing its GComponent and int straight to
 * self.Awake.
 */
using FairyGUI;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIPANDASlotsScrollColumnComponentAwakeSystem : AwakeSystem<FUIPANDASlotsScrollColumnComponent, GComponent
        ,int>
    {
        public override void Awake(FUIPANDASlotsScrollColumnComponent self, GComponent a, int b)
        {
            self.Awake(a , b);
        }
    }
}
