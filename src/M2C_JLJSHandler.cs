/*
 * Applies a settlement message, but only once the table has finished entering. The main view gets
 * a clone and then updates players. The roulette gets the result id, the YP position and the
 * lights, and the history view gets the lights; these three views are skipped if absent.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class M2C_JLJSHandler : AMHandler<M2C_JLJS>
    {
        protected override ETTask Run(Session session, M2C_JLJS message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                Log.Debug("收到了结算消息");
                var mainView = Game.Scene.GetComponent<FUIMainViewComponent>();
                mainView?.SetResult(MessageHelper.Clone(message));
                mainView?.SetResult_Player();
                Game.Scene.GetComponent<RouletteComponent>()?.SetResult((int)message.NId, message.NYPPos, message.ALights);
                Game.Scene.GetComponent<FUIMmjlHistoryViewComponent>()?.SetResult(message.ALights);
            }
            return ETTask.CompletedTask;
        }
    }
}
