/*
 * Forwards each FUIRank awake event, with its GObject, to that instance's Awake method.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystemAttribute]
    public class FUIRankAwakeSystem : AwakeSystem<FUIRank, FairyGUI.GObject>
    {
        public override void Awake(FUIRank self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
