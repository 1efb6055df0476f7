/*
 * Adds each table detail in the server's batch to RoomTableComponent, then calls AddTableFinished
 * once per batch to close the waiting view.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class G2C_Table_DetailHandler : AMHandler<G2C_Table_Detail>
    {
        protected override ETTask Run(Session session, G2C_Table_Detail message)
        {
            for (int i = 0; i < message.Detail.Count; i++)
            {
                Game.Scene.GetComponent<RoomTableComponent>().AddTable(message.Detail[i]);
            }
            Game.Scene.GetComponent<RoomTableComponent>().AddTableFinished();
            return ETTask.CompletedTask;
        }
    }
}
