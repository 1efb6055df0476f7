/*
 * Routes the framework's awake call for JixieniaoFishComponent to its _Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class JixieniaoFishComponentAwakeSystem : AwakeSystem<JixieniaoFishComponent>
    {
        public override void Awake(JixieniaoFishComponent self)
        {
            self._Awake();
        }
    }
}
