/*
 * Registers an awake system that passes the GComponent supplied at creation on to the win column
 * component's Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_Win_ScrollColumnComponentAwakeSystem : AwakeSystem<FUIGatot_Win_ScrollColumnComponent, GComponent>
    {
        public override void Awake(FUIGatot_Win_ScrollColumnComponent self, GComponent a)
        {
            self.Awake(a);
        }
    }
}
