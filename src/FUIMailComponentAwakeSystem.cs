/*
 * Forwards the Awake event to FUIMailComponent.Awake when that component is created.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIMailComponentAwakeSystem : AwakeSystem<FUIMailComponent>
    {
        public override void Awake(FUIMailComponent self)
        {
            self.Awake();
        }
    }
}
