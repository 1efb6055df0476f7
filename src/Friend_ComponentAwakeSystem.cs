/*
 * Forwards the ECS awake event to Friend_Component.Awake.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class Friend_ComponentAwakeSystem : AwakeSystem<Friend_Component>
    {
        public override void Awake(Friend_Component self)
        {
            self.Awake();
        }
    }
}
