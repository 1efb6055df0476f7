/*
 * Wraps the Zeus background view, which its awake system receives. It switches the State
 * controller to index 0 for normal play and index 1 for the free game.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class Zeus_BgComponentAwakeSystem : AwakeSystem<Zeus_BgComponent, FUIZeus_Bg>
    {
        public override void Awake(Zeus_BgComponent self, FUIZeus_Bg a)
        {
            self.Awake(a);
        }
    }
    public class Zeus_BgComponent : Component
    {
        FUIZeus_Bg Main;
        public void Awake(FUIZeus_Bg zeus_bg)
        {
            Main = zeus_bg;
        }

        public void PlayNormal()
        {
            Main.State.selectedIndex = 0;
        }

        public void PlayFreeGame()
        {
            Main.State.selectedIndex = 1;
        }
    }
}
