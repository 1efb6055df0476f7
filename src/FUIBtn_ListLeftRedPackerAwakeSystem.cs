/*
 * Passes the object given to ComponentFactory on to the wrapper's own Awake method.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIBtn_ListLeftRedPackerAwakeSystem : AwakeSystem<FUIBtn_ListLeftRedPacker, FairyGUI.GObject>
    {
        public override void Awake(FUIBtn_ListLeftRedPacker self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
