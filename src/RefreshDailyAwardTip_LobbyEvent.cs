/*
 * On RefreshDailyAwardTip, passes the award type to the lobby's red-dot refresh; does nothing
 * without a lobby component.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefreshDailyAwardTip")]
    public class RefreshDailyAwardTip_LobbyEvent : AEvent<EDailyAward_Type>
    {
        public override void Run(EDailyAward_Type type)
        {
            Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshDailyAwardTiptate(type);
        }
    }
}
