/*
 * Handles the gold-return message: only once table entry has finished does it log the amount and
 * add it to the local player's score. Messages that arrive earlier are dropped.
 */
using ETModel;

namespace ETHotfix
{
    [ETModel.MessageHandlerAttribute]
    public class Actor_RetrunGold_FishHandler : AMHandler<Actor_ReturnGold>
    {
        protected override ETTask Run(ETModel.Session session, Actor_ReturnGold message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Log.Error("打死鱼返回金币：" + message.Gold.ToString());
                Game.Scene.GetComponent<PlayerComponent>()?.Self.AddScoreForReturn(message.Gold);
            }

            return ETTask.CompletedTask;
        }
    }
}
