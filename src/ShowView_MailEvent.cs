/*
 * Handles the ShowView_Mail event by showing the scene's mail window component.
 */
using ETModel;

namespace ETHotfix
{
    [Event("ShowView_Mail")]
    public class ShowView_MailEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIMailComponent>().Show();
        }
    }
}
