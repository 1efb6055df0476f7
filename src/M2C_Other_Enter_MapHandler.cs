/*
 * Passes each notice that another player joined a table to RoomTableComponent.Join, which updates
 * that seat.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Other_Enter_MapHandler : AMHandler<M2C_Other_Enter_Map>
    {
        protected override ETTask Run(Session session, M2C_Other_Enter_Map message)
        {
            Game.Scene.GetComponent<RoomTableComponent>().Join( message );
            return ETTask.CompletedTask;
        }
    }
}
