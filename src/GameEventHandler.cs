/*
 * Two event handlers. AutoPopupBrokeGiftBag shows either the first-charge or the discount gift
 * bag, then, if asked, either the relief-gold panel or the flag for showing the shop.
 * Fish_OtherPlayer_Leave passes a leaving player's position to the effect components of the
 * current fishing scene. It chooses the components by comparing the scene name with fixed strings.
 * Components that are null-checked with ?. are skipped when they are not in the scene.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 自动弹出福利
    /// </summary>
    [Event("AutoPopupBrokeGiftBag")]
    public class AutoPopupBrokeGiftBag_GameEvent : AEvent<bool>
    {
        public override void Run(bool isPopupRelief)
        {
            //弹出首充礼包
            if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
            {
                Game.Scene.GetComponent<FUIFirstChargeViewComponent>().ShowWithNoTip();
            }
            else
            {
                Game.Scene.GetComponent<FUIDiscountGiftBagComponent>().Show();
            }

            //弹出救济金
            if (isPopupRelief)
            {
                if (UserInfoComponent.Instance.UserInfo.JjjRemainedNum > 0)
                {
                    Game.Scene.GetComponent<FUIReliefGoldComponent>().Show();
                }
                else
                {
                    FishHelper.IsShowShop = true;
                }
            }
        }
    }
    
    /// <summary>
    /// 其他玩家离开
    /// </summary>
    [Event("Fish_OtherPlayer_Leave")]
    public class Fish_OtherPlayer_LeaveEvent : AEvent<EPlayerPosition>
    {
        public override void Run(EPlayerPosition pos)
        {
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                Game.Scene.GetComponent<InGameThunderComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameZombieComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameFirePhoenixComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameBeautyPeopleFishComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameFireDragonComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameLightningDragonComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameBullComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameVampireComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>()?.OtherPlayerLeave(pos);
                // This chain is not null-checked, so in Fish_Hw_Game a cannon must exist at pos
                // when the event runs.
                Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>()
                    .GetComponent<UserCanonComponent>().OtherPlayerLeave();
                Game.Scene.GetComponent<SpecialBulletComponent>()?.OtherPlayerLeave(pos);
            }

            // The scene checks are separate ifs, not else-ifs. In Fish_BNCF_Game both later blocks
            // run, so the two _Brid components receive OtherPlayerLeave twice there.
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_BNCF_Game" ||
                Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_LW_Game")
            {
                Game.Scene.GetComponent<InGameTortoiseComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameFireLionComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameDragonAwardComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameLightningDragon_BridComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameFireDragon_BridComponent>()?.OtherPlayerLeave(pos);
            }
            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_BNCF_Game" ||
                Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Jurassic_Game")
            {
                Game.Scene.GetComponent<InGameBaWangLongComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameGhostShipComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameLionBridComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameLightningDragon_BridComponent>()?.OtherPlayerLeave(pos);
                Game.Scene.GetComponent<InGameFireDragon_BridComponent>()?.OtherPlayerLeave(pos);
            }
        }
    }
}
