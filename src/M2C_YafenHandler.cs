/*
 * Applies a bet-score reply after the table has finished entering; each main-view callback gets
 * its own Clone of the message, and both are skipped if the view is absent.
 */
using ETModel;
namespace ETHotfix
{
    [MessageHandler]
    public class M2C_YafenHandler : AMHandler<M2C_Yafen>
    {
        protected override ETTask Run(Session session, M2C_Yafen message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                var mainView = Game.Scene.GetComponent<FUIMainViewComponent>();
                mainView?.YafenCallBack(MessageHelper.Clone(message));
                mainView?.YafenCallBack_Player(MessageHelper.Clone(message));
                Log.Debug("壓分回調" + message.ToString());
            }
            return ETTask.CompletedTask;
        }
    }
} 
