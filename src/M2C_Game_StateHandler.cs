/*
 * Stores each game state reply in LobbyHelper.GameList, then has the lobby, if present, rebuild
 * its game list.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Game_StateHandler : AMHandler<M2C_Game_State>
    {
        protected override ETTask Run(Session session, M2C_Game_State message)
        {
            LobbyHelper.GameList = message.GameStates;

            Game.Scene.GetComponent<FUILobbyComponent>()?.RefreshGameList(message.GameStates);
            return ETTask.CompletedTask;
        }
    }
}
