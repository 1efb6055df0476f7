/*
 * Applies server odds updates to live fish once table entry has finished. Each entry's InstanceId
 * is looked up among the active fish, and its odds go to that fish's _Odd callback when both the
 * fish and the callback exist.
 */
using ETHotfix;
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_OddsHandler: AMHandler<M2C_Fish_Odds>
    {
        protected override ETTask Run(Session session, M2C_Fish_Odds message)
        {
            if (!Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished || message.List.count==0)             
                return ETTask.CompletedTask;
            for (int i = 0; i < message.List.count; i++)
            {
                // Entries with InstanceId 0 are skipped, and ids with no active fish are ignored.
                if(message.List[i].InstanceId!=0)
                {
                    Fish fish = Game.Scene.GetComponent<FishComponent>().GetActiveFish(message.List[i].InstanceId);
                    if (fish != null)
                    {
                        fish._Odd?.Invoke(message.List[i].Odds);
                    }
                }
            }            
            return ETTask.CompletedTask;
        }
    }
}
