/*
 * Stores a clone of each jackpot message in JpInfoComponent, replacing the previous one, then has
 * the lobby, if present, redraw its jackpots.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class MH2C_JackPotHandler : AMHandler<MH2C_JackPot>
    {
        protected override ETTask Run(Session session, MH2C_JackPot message)
        {
            JpInfoComponent.Instance.Lobby_JackPot_Info = MessageHelper.Clone<MH2C_JackPot>(message);

            Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshJp();

            return ETTask.CompletedTask;
        }
    }

}
