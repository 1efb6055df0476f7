/*
 * Starts boss-arrival effects by FishId. Ids 60, 1000 and 70 each call their own component. The Hw
 * component is then called for every id, including those three, so one message can start two
 * effects. The Jurassic and Hw calls are skipped when those components are absent.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_Fish_BossCommingHandler : AMHandler<M2C_Fish_BossComming>
    {
        protected override ETTask Run(Session session, M2C_Fish_BossComming message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                if (message.FishId == 60)
                {
                    Game.Scene.GetComponent<FishLwBossCommingComponent>().BossComming();
                }
                if (message.FishId == 1000)
                {
                    Game.Scene.GetComponent<FishBossCommingComponent>().BossComming_GoldenWealth();
                }
                if (message.FishId == 70)
                {
                    Game.Scene.GetComponent<FishJurassicBossCommingComponent>()?.BossComming();
                }
                Game.Scene.GetComponent<FishHwBossCommingComponent>()?.BossComming(message.FishId);
            }
            return ETTask.CompletedTask;
        }
    }
}
