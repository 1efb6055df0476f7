/*
 * On RefreshWealRedDot, has the lobby component, when present, refresh its weal red dot.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshWealRedDot")]
    public class RefreshWealRedDot_LobbyEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshWealRedDot();
        }
    }
}
