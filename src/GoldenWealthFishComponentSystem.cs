/*
 * Hooks GoldenWealthFishComponent into the framework's lifecycle: the awake system forwards to its
 * Awake, and the update system calls its Update every frame.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class GoldenWealthFishComponentAwakeSystem : AwakeSystem<GoldenWealthFishComponent>
    {
        public override void Awake(GoldenWealthFishComponent self)
        {
            self.Awake();
        }
    }

    [ObjectSystem]
    public class GoldenWealthFishComponentUpdateSystem : UpdateSystem<GoldenWealthFishComponent>
    {
        public override void Update(GoldenWealthFishComponent self)
        {
            self.Update();
        }
    }
}
