/*
 * Forwards the framework's awake call for FUIOnline_HelpComponent to its Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIOnline_HelpComponentAwakeSystem : AwakeSystem<FUIOnline_HelpComponent>
    {
        public override void Awake(FUIOnline_HelpComponent self)
        {
            self.Awake();
        }
    }
}
