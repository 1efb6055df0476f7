/*
 * Forwards the GObject given when a FUIItem_Gatot_TotalRate entity is created to that entity's
 * Awake.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIItem_Gatot_TotalRateAwakeSystem : AwakeSystem<FUIItem_Gatot_TotalRate, FairyGUI.GObject>
    {
        public override void Awake(FUIItem_Gatot_TotalRate self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
