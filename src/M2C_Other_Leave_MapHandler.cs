/*
 * Passes each notice that another player left a table to RoomTableComponent.Leave, which empties
 * that seat.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Other_Leave_MapHandler : AMHandler<M2C_Other_Leave_Map>
    {
        protected override ETTask Run(Session session, M2C_Other_Leave_Map message)
        {
            Game.Scene.GetComponent<RoomTableComponent>().Leave( message );
            return ETTask.CompletedTask;
        }
    }
}
