/*
 * Second RefreshDailyAwardTip handler; it updates the top bar's monthly-card and discount red dots
 * when the top bar exists.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshDailyAwardTip")]
    public class RefreshDailyAwardTip_LobbyTopEvent : AEvent<EDailyAward_Type>
    {
        public override void Run(EDailyAward_Type type)
        {
            Game.Scene.GetComponent<FUILobbyTopComponent>()?.RefreshDailyAwardTiptate(type);
        }
    }
}
