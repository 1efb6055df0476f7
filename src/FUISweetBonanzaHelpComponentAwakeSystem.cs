/*
 * Forwards the framework's awake call to the help component's Awake, which builds and fills its
 * view.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanzaHelpComponentAwakeSystem : AwakeSystem<FUISweetBonanzaHelpComponent>
    {
        public override void Awake(FUISweetBonanzaHelpComponent self)
        {
            self.Awake();
        }
    }
}
