/*
 * Registers an awake system that forwards the scroll item component's awake to its Awake method.
 */
using FairyGUI;
using Spine.Unity;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatot_Scroll_ItemComponentAwakeSystem : AwakeSystem<FUIGatot_Scroll_ItemComponent>
    {
        public override void Awake(FUIGatot_Scroll_ItemComponent self)
        {
            self.Awake();
        }
    }
}
