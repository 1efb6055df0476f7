/*
 * Leave and table-change actions for the in-game toolbar. Leave waits until the scene is left,
 * then starts RoomHelper.QuickStartAsync. LeaveGame only starts the leave. ChangTable disables the
 * player's firing, shows the loading screen in table-change mode, clears the game scene, and
 * starts the table request without awaiting it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public static class InGameToolHelper
    {
        public static async ETTask Leave()
        {
            await Game.Scene.GetComponent<GameSceneComponent>().LeaveSceneAsync();
            RoomHelper.QuickStartAsync().Coroutine();
        }

        public static void LeaveGame(bool isQueue=true)
        {
            Game.Scene.GetComponent<GameSceneComponent>().LeaveSceneAsync().Coroutine();
        }
        public static void ChangTable()
        {
            Game.Scene.GetComponent<PlayerComponent>()?.Self.SetFireEnable(false);
            Game.Scene.AddComponent<FUIGameLoadComponent,string>(Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene);
            Game.Scene.GetComponent<GameSceneComponent>().Clear();
            RoomHelper.ChangeTableAsync(null).Coroutine();
        }
    }
}
