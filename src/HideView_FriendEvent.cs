/*
 * Hides the friend view, if one exists, when the HideView_Friend event fires.
 */
using ETModel;

namespace ETHotfix
{
    [Event("HideView_Friend")]
    public class HideView_FriendEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIFriendComponent>()?.Hide();
        }
    }
}
