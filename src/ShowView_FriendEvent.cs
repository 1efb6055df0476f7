/*
 * Shows the friend view, if one exists, when the ShowView_Friend event fires.
 */
using ETModel;

namespace ETHotfix
{
    [Event("ShowView_Friend")]
    public class ShowView_FriendEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIFriendComponent>()?.Show();
        }
    }
}
