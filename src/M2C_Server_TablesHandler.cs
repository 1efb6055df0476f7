/*
 * Takes the room's table id list, resets RoomTableComponent with it and asks for the first batch
 * of details. With no tables it only hides the waiting view, because no detail reply will follow.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Server_TablesHandler : AMHandler<M2C_Server_Tables>
    {
        protected override ETTask Run(Session session, M2C_Server_Tables message)
        {
            Game.Scene.GetComponent<RoomTableComponent>().Init( message.Ids );
            if ( message.Ids.Count > 0 )
            {
                Game.Scene.GetComponent<RoomTableComponent>().InitRequsetTableDetail();
            }
            else
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
            }
            return ETTask.CompletedTask;
        }
    }
}
