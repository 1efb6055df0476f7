/*
 * Opens the settings window when the ShowView_Setting event is run.
 */
using ETModel;

namespace ETHotfix
{
    [Event("ShowView_Setting")]
    public class ShowView_SettingEvent: AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUISettingComponent>().Show();
        }
    }
}
