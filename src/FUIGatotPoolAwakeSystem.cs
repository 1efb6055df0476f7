/*
 * Forwards the framework's awake call, with its GObject, to FUIGatotPool's own Awake.
 */
namespace ETHotfix
{
    [ObjectSystem]
    public class FUIGatotPoolAwakeSystem : AwakeSystem<FUIGatotPool, FairyGUI.GObject>
    {
        public override void Awake(FUIGatotPool self, FairyGUI.GObject go)
        {
            self.Awake(go);
        }
    }
}
