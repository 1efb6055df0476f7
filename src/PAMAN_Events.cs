/*
 * Event handlers that forward red-dot, gold and gift-bag refreshes to FUIPAMAN_MainComponent. The
 * ?. calls make each one do nothing when that component is not in the scene.
 */
using ETModel;

namespace ETHotfix
{
    [Event("RefrshChatRedDot")]
    public class PAMAN_RefrshChatRedDot : AEvent<bool>
    {
        public override void Run(bool isHave)
        {
            Game.Scene.GetComponent<FUIPAMAN_MainComponent>()?.RefrshRedDotState(isHave);
        }
    }

    [Event("RefrshRedPackerRedDot")]
    public class PAMAN_RefrshRedPackerRedDot : AEvent<bool>
    {
        public override void Run(bool isHave)
        {
            Game.Scene.GetComponent<FUIPAMAN_MainComponent>()?.RefreshRedPackerRedDotState(isHave);
        }
    }

    [Event("RefreshGold")]
    public class RefreshGold_PAMANEvent : AEvent<long, bool>
    {
        public override void Run(long goldNum, bool isFromTable)
        {
            // Gold from the table is skipped; other amounts are scaled by GoldHelper.GoldRate
            // before AddScore, so 5 with a rate of 100 would add 500.
            if (!isFromTable)
            {
                Game.Scene.GetComponent<FUIPAMAN_MainComponent>()?.AddScore(goldNum * GoldHelper.GoldRate);
            }
        }
    }

    [Event("RefreshLimitGiftBag")]
    public class RefreshLimitGiftBag_PAMANEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<FUIPAMAN_MainComponent>()?.SetGiftBagState();
        }
    }
}
