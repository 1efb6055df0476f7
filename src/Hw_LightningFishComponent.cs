/*
 * Handles a lightning fish whose kill chains to other fish. Awake caches two tk2d animators and an
 * alpha fader, sets their sort orders, subscribes ResetFish and stores the starting scale. FishDie
 * stops the fish, swaps the idle lightning for the ring effect, opens the special award wheel and
 * starts two coroutines. Play waits 2 s, then spins and shrinks this fish and, for each other
 * listed fish, stops it, links it with a lightning effect, kills it and shows its score.
 * DelayHideLightning_huan fades the ring, adds the chained score to the wheel and recycles the
 * fish. ResetFish undoes the swap and the shrink.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using Spine.Unity;
using Spine;
using UnityEngine;
using ETHotfix.Hw;

namespace ETHotfix
{

    [ObjectSystem]
    public class LightningFishComponentAwakeSystem : AwakeSystem<LightningFishComponent>
    {
        public override void Awake(LightningFishComponent self)
        {
            self.Awake();
        }
    }

    public class LightningFishComponent : Component
    {
        private EPlayerPosition pos;

        public BaseFishComponent_Hw baseComponent;

        public Player player;

        public Fish fish;

        private tk2dSpriteAnimator lightning_animator;

        private tk2dSpriteAnimator lightning_huan_animator;

        private Hw_ZhuanPanItem ZhuanPanItem;

        private tk2dSpriteAlpha tk2DSpriteAlpha;

        /// <summary>
        /// Scale at Awake; Play tweens the fish down to 0, so ResetFish restores this value before
        /// reuse.
        /// </summary>
        private Vector3 scale;

        public void Awake()
        {
            fish = this.GetParent<Fish>();
            baseComponent = fish.AddComponent<BaseFishComponent_Hw>();
            lightning_animator = fish.Transform.Find("lightning").GetComponent<tk2dSpriteAnimator>();
            lightning_huan_animator = fish.Transform.Find("lightning_huan").GetComponent<tk2dSpriteAnimator>();
            tk2DSpriteAlpha = fish.Transform.Find("lightning_huan").GetComponent<tk2dSpriteAlpha>();
            lightning_animator.GetComponent<tk2dSprite>().SortingOrder =FishSortOrder.Fish;
            lightning_huan_animator.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.LightningFish_Link + 1;
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            scale = baseComponent.fish.transform.localScale;
        }

        public void ResetFish()
        {
            lightning_animator.gameObject.SetActive(true);
            lightning_huan_animator.gameObject.SetActive(false);
            baseComponent.fish.transform.localScale = scale;
        }

        public void FishDie(EPlayerPosition pos, M2C_FishDie info, List<SpecialFishInfo> fishes)
        {
            fish.Stop();
            this.pos = pos;
            baseComponent.SetDieDepth();
            baseComponent.HideShadow();
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            lightning_animator.gameObject.SetActive(false);
            lightning_huan_animator.gameObject.SetActive(true);
            // The wheel item is kept so the chained score can be added to it later;
            // DelayHideLightning_huan checks it for null first.
            ZhuanPanItem = player.GetComponent<FishAwardComponent>().PlaySpecialZhuanPan_Hw(info.SumGold, EDie_FishType_Hw.LightningFish, info.AwardNoticeId, info.PlayerId, info.Pb1B1);
            fish.StartCoroutine(Play(fishes));
            fish.StartCoroutine(DelayHideLightning_huan());
            MusicSoundComponent.Instance.PlaySound("sound_hw_lightningFish_ready", 1f);
        }

        private IEnumerator Play(List<SpecialFishInfo> fishes)
        {
            // Every listed fish stops reacting to normal bullet hits during the 2 s wind-up.
            foreach (var VARIABLE in fishes)
            {
                VARIABLE.fish.SetCommonBulletHitState(false);
            }
            yield return new WaitForSeconds(2f);
            baseComponent.PlayDieAnim();
            // Turns the fish 260 degrees the negative way about z and shrinks it to nothing over
            // the same 2 s, both easing out.
            baseComponent.fish.transform.DOLocalRotate(Vector3.back * 260, 2f, RotateMode.FastBeyond360).SetEase(Ease.OutQuad);
            baseComponent.fish.transform.DOScale(0, 2f).SetEase(Ease.OutQuad);
            foreach (var VARIABLE in fishes)
            {
                if (VARIABLE.fish.FishInfo != null)
                {
                    // Skips the lightning fish itself if it is listed, and any entry whose
                    // FishInfo is null.
                    if (VARIABLE.fish.FishInfo.FishInstanceID != fish.FishInfo.FishInstanceID)
                    {
                        VARIABLE.fish.Stop();
                        fish.StartCoroutine(CreateScore(VARIABLE));
                        (VARIABLE.fish.BaseFishComponent as BaseFishComponent_Hw).DieByLightningFish();
                        Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetLightningLink().Play(fish.Transform.position, VARIABLE.fish.Transform.position);
                    }
                }
            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_lightningFish_attack", 1f);
        }

        /// <summary>
        /// Counting from FishDie, the fade starts at 4.5 s, the score is added at 5.5 s, and the
        /// fish is reset and recycled at 9.3 s.
        /// </summary>
        private IEnumerator DelayHideLightning_huan()
        {   
            yield return new WaitForSeconds(4.5f);
            tk2DSpriteAlpha.Play();
            yield return new WaitForSeconds(1f);
            if (this.ZhuanPanItem != null)
            {
                this.ZhuanPanItem.AddScoreForLightningFish();
            }
            yield return new WaitForSeconds(3.8f);
            tk2DSpriteAlpha.Reset();
            fish.RecycleFish();
        }

        private IEnumerator CreateScore(SpecialFishInfo info)
        {
            // The score number appears at once at the target, and coins follow 1.2 s later from
            // its position at that time.
            Game.Scene.GetComponent<ScoreComponent>()
                    .GetScore(FishHelper.GetScoreType(pos))
                    .Play_Hw(info.fish.Transform.position, info.gold, EFishScoreType.Normal);

            yield return new WaitForSeconds(1.2f);
            player.GetComponent<ShowCoinAndScoreComponent>()
                    .PlaySpecialFish_Hw(FishHelper.GetCoinType(pos), info.fish.Transform.position, pos);
        }
    }
}
