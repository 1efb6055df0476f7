/*
 * Drives a bird fish that plays one particle burst when caught. Awake caches the "sss_jfh_fx"
 * particle system, adds BaseFishComponent_Brid and puts the sprite on the fish sorting order. On
 * capture, JinFengHuangDie hands off to FishDie, which stops the fish and plays either the
 * boss-kill death or the cached particle effect. It then plays the coin sound, shows coins and
 * score for the catching player at the fish's position, and schedules the fish for recycling.
 */
using UnityEngine;

using ETModel;
using DG.Tweening;
using ETModel.UiTools;
using ETView;

namespace ETHotfix
{
    [ObjectSystem]
    public class JinfenghuangFishComponentAwakeSystem : AwakeSystem<JinfenghuangFishComponent>
    {
        public override void Awake(JinfenghuangFishComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 金凤凰
    /// </summary>
    public class JinfenghuangFishComponent : Component
    {
        ParticleSystem effect;

        public void Awake()
        {
            // Cached once at awake so PlayEffect does not search the hierarchy at death time.
            effect = GetParent<Fish>().Transform.Find("sss_jfh_fx").GetComponent<ParticleSystem>();

            GetParent<Fish>().AddComponent<BaseFishComponent_Brid>();
            GetParent<Fish>().Transform.Find("AnimatedSprite").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
        }

        /// <summary>
        /// 被捕获
        /// </summary>
        /// <param name="fish"></param>
        /// <param name="gold"></param>
        /// <param name="pos"></param>
        /// <param name="pb"></param>
        public void JinFengHuangDie(Fish fish, long gold, EPlayerPosition pos, int pb, ECoinShowType eCoinShowType)
        {
            // Public entry that only delegates to FishDie.
            FishDie(fish, gold, pos, pb, eCoinShowType);
        }

        void FishDie(Fish fish, long gold, EPlayerPosition pos, int pb, ECoinShowType eCoinShowType)
        {
            GetParent<Fish>().Stop();

            // This check and the one in PlayEffect are complementary: when isBridGame is set the
            // boss-kill death runs, otherwise the particle effect plays.
            if (Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame) GetParent<Fish>().BaseFishComponent.BossKillFishDie();
            PlayEffect();
            MusicSoundComponent.Instance.PlaySound("sound_coin_boom");
            
            FishConfig fishConfig = fish.FishInfo.FishBase;
            // The position is read before DealyRecycleFish, so coins start where the fish died.
            Vector3 pos_coin = fish.Transform.position;
            // The coin type comes from the seat, the coin count from the fish's config, and the
            // display always uses the zhuanpan style.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<ShowCoinAndScoreComponent>().PlayForNormalFish(FishHelper.GetCoinType(pos), pos_coin, pos, gold, fishConfig.coinNum, pb, ECoinShowType.zhuanpan, EDie_FishType.Normal);

            // Recycling comes last, after the coin display has taken the fish's position.
            GetParent<Fish>().DealyRecycleFish();
        }

        void PlayEffect()
        {
            if (!Game.Scene.GetComponent<GameSceneComponent>().isNewBridGame) effect?.Play();
        }
    }
}
