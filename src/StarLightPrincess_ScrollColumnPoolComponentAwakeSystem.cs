/*
 * Passes the owning column component into the pool's Awake, which stores it; the pool needs it
 * before creating any item.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class StarLightPrincess_ScrollColumnPoolComponentAwakeSystem : AwakeSystem<StarLightPrincess_ScrollColumnPoolComponent, FUIStarLightPrincess_ScrollColumnComponent>
    {
        public override void Awake(StarLightPrincess_ScrollColumnPoolComponent self, FUIStarLightPrincess_ScrollColumnComponent a)
        {
            self.Awake(a);
        }
    }
}
