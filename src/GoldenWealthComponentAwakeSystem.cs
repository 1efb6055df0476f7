/*
 * Lets GoldenWealthComponent be created through AddComponent with an FUIGoldenWealth view,
 * forwarding that view to its Awake.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class GoldenWealthComponentAwakeSystem : AwakeSystem<GoldenWealthComponent, FUIGoldenWealth>
    {
        public override void Awake(GoldenWealthComponent self, FUIGoldenWealth goldenWealth)
        {
            self.Awake(goldenWealth);
        }
    }
}
