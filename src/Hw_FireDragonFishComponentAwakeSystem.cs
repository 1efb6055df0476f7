/*
 * Forwards the framework's Awake call for Hw_FireDragonFishComponent to that component's own Awake
 * method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class Hw_FireDragonFishComponentAwakeSystem : AwakeSystem<Hw_FireDragonFishComponent>
    {
        public override void Awake(Hw_FireDragonFishComponent self)
        {
            self.Awake();
        }
    }
}
