/*
 * Forwards the framework's awake call for FUISlots_WinComponent to its Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISlots_WinComponentAwakeSystem : AwakeSystem<FUISlots_WinComponent>
    {
        public override void Awake(FUISlots_WinComponent self)
        {
            self.Awake();
        }
    }
}
