/*
 * Applies a background change from the server, but only after the table has finished entering. An
 * index equal to the current one is ignored. Otherwise the new index is stored and either the
 * fish-coming sequence runs or the background switches with an animation.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class M2C_BGHandler : AMHandler<M2C_BG>
    {
        protected override ETTask Run(Session session, M2C_BG message)
        {
            if (Game.Scene.GetComponent<RoomTableComponent>().IsEnterTableFinished)
            {
                if (Game.Scene.GetComponent<FishBgComponent>().bgIndex != message.BgIndex)
                {
                    // The old index must be copied into LastBgIndex before bgIndex is overwritten,
                    // or it would be lost.
                    Game.Scene.GetComponent<FishBgComponent>().LastBgIndex = Game.Scene.GetComponent<FishBgComponent>().bgIndex;
                    Game.Scene.GetComponent<FishBgComponent>().bgIndex = message.BgIndex;
                    if (message.IsFishComming)
                    {
                        Game.Scene.GetComponent<FishCommingComponent>().FishComming();
                    }
                    else
                    {
                        Game.Scene.GetComponent<FishBgComponent>().UpdateFishBgWithAnim();
                    }
                }
            }
            return ETTask.CompletedTask;
        }
    }
}
