/*
 * Raises the AutoPopupBrokeGiftBag event with true. A message that arrives before the table has
 * been entered is dropped.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class MH2C_Gold_NotEnoughHandler : AMHandler<MH2C_Gold_NotEnough>
    {
        protected override ETTask Run(Session session, MH2C_Gold_NotEnough message)
        {
            if(Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Game.EventSystem.Run<bool>("AutoPopupBrokeGiftBag",true);
            }
            
            return ETTask.CompletedTask;
        }
    }
}
