/*
 * Forwards the GObject supplied when a FUIMahjong_FreeGameAddAgain is created into that
 * component's own Awake method.
 */
namespace ETHotfix
{
    [ETModel.ObjectSystem]
    public class FUIMahjong_FreeGameAddAgainAwakeSystem : AwakeSystem<FUIMahjong_FreeGameAddAgain, FairyGUI.GObject>
    {
      public override void Awake(FUIMahjong_FreeGameAddAgain self, FairyGUI.GObject go)
      {
        self.Awake(go);
      }
    }
}
