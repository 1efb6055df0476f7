/*
 * Forwards the framework's awake call for the main component to its own Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanzaMainComponentAwakeSystem : AwakeSystem<FUISweetBonanzaMainComponent>
    {
        public override void Awake(FUISweetBonanzaMainComponent self)
        {
            self.Awake();
        }
    }
}
