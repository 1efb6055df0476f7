/*
 * Forwards the ETModel awake event for FUIZeusMainComponent to its own Awake method.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeusMainComponentAwakeSystem : AwakeSystem<FUIZeusMainComponent>
    {
        public override void Awake(FUIZeusMainComponent self)
        {
            self.Awake();
        }
    }
    
}
