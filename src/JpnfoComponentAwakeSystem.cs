/*
 * Runs JpInfoComponent's own Awake when the framework awakes that component.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class JpnfoComponentAwakeSystem : AwakeSystem<JpInfoComponent>
    {
        public override void Awake(JpInfoComponent self)
        {
            self.Awake();
        }
    }
}
