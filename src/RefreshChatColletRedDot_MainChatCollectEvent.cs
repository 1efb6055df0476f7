/*
 * Handles the "RefreshChatColletRedDot" event; the ?. does nothing when the scene lacks
 * FUIMainChatCollectComponent.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshChatColletRedDot")]
    public class RefreshChatColletRedDot_MainChatCollectEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIMainChatCollectComponent>()?.RefreshRedDot();
        }
    }
}
