/*
 * Handles the server's settle reply for a spin, acting only on state 0 and only when the main game
 * component is in the scene.
 */
using ETModel;

namespace ETHotfix
{
    [MessageHandler]
    public class C2MP_Settle_SlotsStarlightPrincessHandler : AMHandler<MP2C_Settle_SlotsStarlightPrincess>
    {
        protected override async ETTask Run(Session session, MP2C_Settle_SlotsStarlightPrincess message)
        {
            FUIStarLightPrincessMainComponent component = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>();

            if (message.State == 0)
            {
                // The false flag marks a normal spin; the free-game request in the helper passes
                // true instead.
                component?.SetResult(message.State,
                    MessageHelper.Clone(message.Info), message.AwardNoticeId, false);
            }

            await ETTask.CompletedTask;
        }
    }
}
