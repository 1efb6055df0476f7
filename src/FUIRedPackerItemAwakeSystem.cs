/*
 * Sends the GObject given when a FUIRedPackerItem is created on to that component's Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIRedPackerItemAwakeSystem : AwakeSystem<FUIRedPackerItem,GObject> {
        public override void Awake( FUIRedPackerItem self, GObject go ) {
            self.Awake( go );
        }
    }
}
