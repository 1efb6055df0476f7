/*
 * Handles the server's push to enter a map, for example after a reconnect. Map type 1 reloads the
 * Lobby. Any other map type first prepares RoomTableComponent with a new completion source, the
 * config for that map type and the reconnect data from the message, then loads the Room scene.
 * IsTimeoutLeaveGame stays true and the waiting view stays up until the scene has loaded.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_EnterMap_Actor_MsgHandler : AMHandler<G2C_EnterMap_Actor_Msg>
    {
        protected override async ETTask Run(Session session, G2C_EnterMap_Actor_Msg message)
        {
            RoomHelper.IsTimeoutLeaveGame = true;
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);

            if ( message.MapType == 1 )
            {
                //此处重连进大厅，不处理，会导致无法进入页面
                await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync( "Lobby" );
            }
            else
            {
                RoomTableComponent roomTable = Game.Scene.GetComponent<RoomTableComponent>();
                roomTable.Tcs = new ETTaskCompletionSource();
                roomTable.RoomConfig = RoomHelper.GetConfig(message.MapType);
                roomTable.KeepTableInfo.SetData(message);
                
                await Game.Scene.GetComponent<GameSceneComponent>().EnterSceneAsync( "Room" );
            }

            Game.EventSystem.Run(EventIdType.HideWaiting);
            RoomHelper.IsTimeoutLeaveGame = false;
        }
    }
}
