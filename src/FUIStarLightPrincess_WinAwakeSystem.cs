/*
 * Binds ComponentFactory creation of the Win wrapper to its Awake, passing the FairyGUI object
 * along.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_WinAwakeSystem : AwakeSystem<FUIStarLightPrincess_Win, GObject> 
    {
        public override void Awake(FUIStarLightPrincess_Win self, GObject go)
        {
            self.Awake(go);
        }
    }
}
