/*
 * Forwards the awake event of FUILoginGiftBagComponent to its own Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUILoginGiftBagComponentAwakeSystem : AwakeSystem<FUILoginGiftBagComponent>
    {
        public override void Awake(FUILoginGiftBagComponent self)
        {
            self.Awake();
        }
    }
}
