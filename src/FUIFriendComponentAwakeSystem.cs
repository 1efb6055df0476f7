/*
 * Registers an awake system that forwards each FUIFriendComponent awake to its own Awake method.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFriendComponentAwakeSystem : AwakeSystem<FUIFriendComponent>
    {
        public override void Awake(FUIFriendComponent self)
        {
            self.Awake();
        }
    }
}
