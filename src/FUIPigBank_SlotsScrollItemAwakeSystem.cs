/*
 * Hooks FUIPigBank_SlotsScrollItem into Awake dispatch and forwards the factory's GObject to the
 * item's own Awake method.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIPigBank_SlotsScrollItemAwakeSystem : AwakeSystem<FUIPigBank_SlotsScrollItem, FairyGUI.GObject>
    {
        public override void Awake(FUIPigBank_SlotsScrollItem self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
