/*
 * Registers the awake hook that forwards creation of FUIDiscountBoxComponent to its own Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDiscountBoxComponentAwakeSystem : AwakeSystem<FUIDiscountBoxComponent>
    {
        public override void Awake(FUIDiscountBoxComponent self)
        {
            self.Awake();
        }
    }
}
