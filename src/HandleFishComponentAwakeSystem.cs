/*
 * Runs HandleFishComponent's own Awake when the framework awakes that component.
 */
using ETModel;
namespace ETHotfix
{
    [ObjectSystem]
    public class HandleFishComponentAwakeSystem : AwakeSystem<HandleFishComponent>
    {
        public override void Awake(HandleFishComponent self)
        {
            self.Awake();
        }
    }
}
