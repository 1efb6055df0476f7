/*
 * Hands new fish lines to FishGenerateComponent once table entry has finished. It uses the same
 * AddFishLines call as the snapshot restore in FishHelper.EnterGameAsync, and drops the lines if
 * the component is absent.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_FishLinesHandler : AMHandler<M2C_FishLines>
    {
        protected override ETTask Run(Session session, M2C_FishLines message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                FishGenerateComponent fishGenerateComponent = Game.Scene.GetComponent<FishGenerateComponent>();
                if (fishGenerateComponent != null)
                {
                    fishGenerateComponent.AddFishLines(message.Lines);
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
