/*
 * Routes award effects for the parent Player. Each Play method acts only when the player is in
 * EPlayerState.Work and its account ID equals KillPlayerId, and otherwise does nothing;
 * PlaySpecialZhuanPan_Hw then returns null. ZhuanPan requests go to the player's
 * ZhuanpanEffectComponent or to the AwardPoolComponent on the InGameCannon at the player's
 * position, chosen by GameSceneComponent.isNewBridGame. Ribbons always use that
 * AwardPoolComponent, and the _Hw and wind-fish requests use the cannon's ZhuanPanPoolComponent.
 * Both pool components are looked up on first use and cached.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FishAwardComponentAwakeSystem : AwakeSystem<FishAwardComponent>
    {
        public override void Awake(FishAwardComponent self)
        {
            self.Awake();
        }
    }

    public class FishAwardComponent : Component
    {
        /// <summary>
        /// Set in Awake; the component requires a Player parent.
        /// </summary>
        private Player player;
        /// <summary>
        /// Cached on first use by PlayRibbon or ShowZhuanPanEffect, from the cannon at the player's
        /// position at that moment, and not looked up again.
        /// </summary>
        private AwardPoolComponent AwardPoolComponent;
        private ZhuanPanPoolComponent ZhuanPanPoolComponent;
        public void Awake()
        {
            player = this.GetParent<Player>();
        }
        /// <summary>
        /// 播放boss奖池转盘
        /// </summary>
        /// <param name="isAwake">是否唤醒boss</param>
        /// <param name="KillPlayerId">特殊奖励领奖玩家ID</param>
        public void PlayBossZhuanPan(long gold, EDie_FishType fishType, long AwardNoticeId, long KillPlayerId, bool isAwake = false)
        {
            // Both conditions must hold, so awards for another account, or for a player not in
            // Work state, are ignored.
            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == KillPlayerId)
            {
                ShowZhuanPanEffect(new InfoGetBigFishEffect()
                {
                    audioName = "sound_zhuanpan",
                    scoreValue = gold,
                    playerPosition = player.PlayerPosition,
                    fishType = fishType,
                    AwardNoticeId = AwardNoticeId,
                    isAwake = isAwake
                });
                // The score is added right away for every fish type except GuaGuaKa.
                if (fishType != EDie_FishType.GuaGuaKa)
                {
                    player.AddScore(gold);
                }
            }
        }

        /// <summary>
        /// 正常奖池转盘不是boss奖池
        /// </summary>
        /// <param name="KillPlayerId">特殊奖励领奖玩家ID</param>
        public void PlayNormalZhuanPan(long gold, EDie_FishType fishType,long AwardNoticeId, long KillPlayerId)
        {
            // Same gate and effect as PlayBossZhuanPan, but with isAwake false and no score added.
            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == KillPlayerId)
            {
                ShowZhuanPanEffect(new InfoGetBigFishEffect()
                {
                    audioName = "sound_zhuanpan",
                    scoreValue = gold,
                    playerPosition = player.PlayerPosition,
                    fishType = fishType,
                    AwardNoticeId = AwardNoticeId,
                    isAwake = false
                });
            }
        }

        /// <summary>
        /// 播放红色大奖/1888大奖  丝带
        /// </summary>
        /// <param name="KillPlayerId">特殊奖励领奖玩家ID</param>
        public void PlayRibbon(long gold, long KillPlayerId,ECoinShowType type)
        {
            // Ribbons skip the isNewBridGame check and always go through the AwardPoolComponent.
            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == KillPlayerId)
            {
                if (AwardPoolComponent == null)
                {
                    AwardPoolComponent = Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<AwardPoolComponent>();
                }
                AwardPoolComponent.PlayRibbon(new InfoRibbon()
                {
                    playerPosition = player.PlayerPosition,
                    scoreValue = gold,
                    type = type,
                });
            }
        }

        public void ShowZhuanPanEffect(InfoGetBigFishEffect getBigFishEffect)
        {
            // With isNewBridGame false the player's own ZhuanpanEffectComponent shows the effect,
            // otherwise the cannon's pool does. This method has no state or account check, so
            // callers filter first.
            if (!Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame)
            {
                player.GetComponent<ZhuanpanEffectComponent>().ShowZhuanPanEffect(getBigFishEffect);
            }
            else
            {
                if (AwardPoolComponent == null)
                {
                    AwardPoolComponent = Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<AwardPoolComponent>();
                }
                AwardPoolComponent.PlayZhuanPan(getBigFishEffect);
            }
        }

        /// <summary>
        /// 播放boss奖池转盘
        /// </summary>
        /// <param name="KillPlayerId">特殊奖励领奖玩家ID</param>
        public void PlayBigZhuanPan_Hw(long gold, EDie_FishType_Hw fishType, long AwardNoticeId, long KillPlayerId, int pb)
        {
            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == KillPlayerId)
            {
                // Cached separately from AwardPoolComponent, using the same first-use lookup.
                if (ZhuanPanPoolComponent == null)
                {
                    ZhuanPanPoolComponent = Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<ZhuanPanPoolComponent>();
                }
                ZhuanPanPoolComponent.PlayBigZhuanPan(new ZhuanPanInfo_Hw()
                {
                    scoreValue = gold,
                    playerPosition = player.PlayerPosition,
                    fishType = fishType,
                    AwardNoticeId = AwardNoticeId,
                    pb = pb
                });

            }
        }

        //特殊boss奖池展示逻辑
        public Hw_ZhuanPanItem PlaySpecialZhuanPan_Hw(long gold, EDie_FishType_Hw fishType, long AwardNoticeId, long KillPlayerId, int pb)
        {
            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == KillPlayerId)
            {
                if (ZhuanPanPoolComponent == null)
                {
                    ZhuanPanPoolComponent = Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<ZhuanPanPoolComponent>();
                }
                // Returns what the pool's PlaySpecialZhuanPan returns, so the caller gets the
                // shown item.
                return ZhuanPanPoolComponent.PlaySpecialZhuanPan(new ZhuanPanInfo_Hw()
                {
                    scoreValue = gold,
                    playerPosition = player.PlayerPosition,
                    fishType = fishType,
                    AwardNoticeId = AwardNoticeId,
                    pb = pb
                });
            }
            return null;
        }

        public void PlayWindFish(long KillPlayerId)
        {
            if (player.PlayerState == EPlayerState.Work && player.InfoInGameUser.PlayerData.AccountID == KillPlayerId)
            {
                if (ZhuanPanPoolComponent == null)
                {
                    ZhuanPanPoolComponent = Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(player.PlayerPosition).GetComponent<ZhuanPanPoolComponent>();
                }
                // Only the player's position is passed on; KillPlayerId is used just for the gate.
                ZhuanPanPoolComponent.PlayWindFish(player.PlayerPosition);
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Drops the cached AwardPoolComponent reference after the base dispose.
            AwardPoolComponent = null;
        }
    }
}
