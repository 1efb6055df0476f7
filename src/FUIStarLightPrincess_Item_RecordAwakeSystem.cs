/*
 * Routes the Awake event for FUIStarLightPrincess_Item_Record, with its FairyGUI GObject argument,
 * straight to that component's Awake method.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_Item_RecordAwakeSystem : AwakeSystem<FUIStarLightPrincess_Item_Record,FairyGUI.GObject>
    {
        public override void Awake(FUIStarLightPrincess_Item_Record self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
