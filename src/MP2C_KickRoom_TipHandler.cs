/*
 * Raises ShowGameOutTimeQuit only while the current scene name contains Fish_, and ignores the tip
 * in any other scene. No table-entry check is made.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class MP2C_KickRoom_TipHandler : AMHandler<MP2C_KickRoom_Tip>
    {
        protected override ETTask Run(Session session, MP2C_KickRoom_Tip message)
        {
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene.Contains("Fish_"))
            {
                Game.EventSystem.Run("ShowGameOutTimeQuit");
            }
            return ETTask.CompletedTask;
        }
    }
}
