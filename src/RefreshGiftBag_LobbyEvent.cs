/*
 * On RefreshGiftBag, checks again whether the top bar shows the first-charge gift button.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshGiftBag")]
    public class RefreshGiftBag_LobbyEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUILobbyTopComponent>()?.RefreshGiftBagState();
        }
    }
}
