/*
 * Plays the tortoise boss prize sequence. A tortoise appears and strikes once for each group in
 * the M2C_FishDie message's Dragon.WildFishes list, spawning coins per fish and counting a score
 * label up; the score panel then flies to the winner's corner and the total goes to that player's
 * FishAwardComponent. Awake caches the prefab's children, and SetTarget records the four corner
 * anchors. StartPlay begins a chain of coroutines on CoroutineManager: PlayTortoise, then Play for
 * each hit, with PlayOnceOver scheduling either the next hit or Finished. The score panel's
 * tween-finished callback runs _Finished, which ends in Reset; OtherPlayerLeave also calls Reset,
 * which stops every coroutine and hides the UI.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    public class InGameTortoiseComponent : Component
    {
        private TweenPosition score_tweenPosition;
        private EPlayerPosition pos;
        /// <summary>
        /// Total passed to StartPlay; shown as the final label and used for the big-win check and
        /// the award, not the locally computed running sum.
        /// </summary>
        private long sumGold;
        private long AwardNoticeId;
        private long KillPlayerId;
        private Player player;
        private FishPrefabManagerComponent fishPrefabManager;
        private tk2dSpriteAnimator tortoise_show_Animator;
        private GameObject main;
        private GameObject other_Info;
        private UILabel hit_Label;
        private UILabel score_Label;
        private Transform trans;
        private Transform trotoise;
        private Transform hit;
        private Transform score_bg;
        private GameObject hit_sprite;
        private Spine.Unity.SkeletonAnimation spine_tortoise;
        private Spine.Unity.SkeletonAnimation spine_fire;
        private TweenRotation tweenTortoiseRotation;
        /// <summary>
        /// Zero-based index of the hit being played; it also picks the hit sound and the combo
        /// number shown.
        /// </summary>
        private int CurrentHit_Index;
        private Transform crazy;
        /// <summary>
        /// Index of the last hit, that is WildFishes count minus one: three groups give 2.
        /// </summary>
        private int Hits_Count;
        private M2C_FishDie info;
        private IList<int> current_Die_Fishs;
        private GameConfigComponent configComponent;
        /// <summary>
        /// Running totals from CalculateGold, so entry n is the score after hit n.
        /// </summary>
        private List<long> Hit_Gold_List;
        /// <summary>
        /// Amount the label last counted up to; TweenScore starts its count from here.
        /// </summary>
        private long CurrentHitGold;
        private int pb;
        /// <summary>
        /// Handed to FUIFish_BigWinComponent.Play as the callback that runs PlayOver with the
        /// total.
        /// </summary>
        private System.Action<long> action;

        /// <summary>
        /// Local positions of the four corner anchor children, filled by SetTarget and read by
        /// GetTarget.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerPrizeTarget { get; private set; }

        public CoroutineManager CoroutineManager { get; private set; }

        public void Awake()
        {
            // Takes the prefab from the first bundle in FishInGamePrizeBundleName that holds
            // "ui_ingame_tortoise"; the break keeps it to one instance.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "ui_ingame_tortoise", out UnityEngine.Object AssetPlanets))
                {
                    this.GameObject = (GameObject)UnityEngine.Object.Instantiate(AssetPlanets);
                    break;
                }
            }
            this.GameObject.AddComponent<ComponentView>().Component = this;
            this.configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            this.CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            trans = GameObject.transform;
            tortoise_show_Animator = trans.Find("tortoise_show").GetComponent<tk2dSpriteAnimator>();
            main = trans.Find("main").gameObject;
            other_Info = main.transform.Find("other_Info").gameObject;
            hit_Label = other_Info.transform.Find("hit/hit_label").GetComponent<UILabel>();
            score_Label = other_Info.transform.Find("score_bg/Label").GetComponent<UILabel>();
            trotoise = main.transform.Find("tortoise");
            hit = other_Info.transform.Find("hit");
            score_bg = other_Info.transform.Find("score_bg");
            score_tweenPosition = score_bg.GetComponent<TweenPosition>();
            crazy = hit.transform.Find("crazy");
            hit_sprite = hit.transform.Find("hit_sprite").gameObject;
            tweenTortoiseRotation = trotoise.GetComponent<TweenRotation>();
            spine_tortoise = main.transform.Find("spine_tortoise").GetComponent<Spine.Unity.SkeletonAnimation>();
            spine_fire = main.transform.Find("spine_fire").GetComponent<Spine.Unity.SkeletonAnimation>();
            // Hides the intro sprite animation once its clip completes, so it shows once per
            // StartPlay.
            tortoise_show_Animator.AnimationCompleted = delegate (tk2dSpriteAnimator obj, tk2dSpriteAnimationClip clip)
            {
                tortoise_show_Animator.gameObject.SetActive(false);
            };
            current_Die_Fishs = new List<int>();
            Hit_Gold_List = new List<long>();
            action = (long totalgold) =>
            {
                PlayOver(totalgold);
            };
            // The score panel's fly-to-corner tween ends the sequence; see _Finished.
            score_tweenPosition.AddOnFinished(delegate
            {
                OnTweenPositionFinished();
            });
            PlayerPrizeTarget = new Dictionary<EPlayerPosition, Vector3>();
            // Anchors are read a frame later; SetTarget then calls Reset, so the UI starts hidden.
            CoroutineManager.StartCoroutine(SetTarget());
            SetDepth();
        }

        private void SetDepth()
        {
            // Children are layered bottom to top: tortoise sprite, glow skeleton (+1), fire
            // skeleton (+2), intro animation (+3).
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI_High;
            trotoise.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI;
            spine_tortoise.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 1;
            spine_fire.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 2;
            tortoise_show_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 3;
        }

        public IEnumerator SetTarget()
        {
            // Waits one frame after Awake before reading the anchor positions.
            yield return null;
            PlayerPrizeTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").localPosition;
            PlayerPrizeTarget[EPlayerPosition.left_up] = trans.Find("left_up").localPosition;
            PlayerPrizeTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").localPosition;
            PlayerPrizeTarget[EPlayerPosition.right_up] = trans.Find("right_up").localPosition;
            Reset();
        }

        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            // Acts only when the leaving player owns the running sequence and the UI is visible;
            // otherwise the call does nothing.
            if (this.pos == pos&&this.GameObject.activeSelf)
            {
                Game.Scene.GetComponent<DragonDieEffectComponent>().StopFire();
                Reset();
                MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            }
        }

        private void Reset()
        {
            // Cuts off any Play/PlayOnceOver chain mid-sequence, since every step runs on this
            // CoroutineManager.
            CoroutineManager.StopAllCoroutines();
            GameObject.SetActive(false);
            main.SetActive(false);
            other_Info.SetActive(false);
            hit.gameObject.SetActive(false);
            score_bg.gameObject.SetActive(false);
            spine_tortoise.gameObject.SetActive(false);
            spine_fire.gameObject.SetActive(false);
            spine_tortoise.Initialize(false);
            spine_fire.Initialize(false);
            score_Label.text = "";
            hit_Label.text = "";
            Hits_Count = 0;
            CurrentHitGold = 0;
            CurrentHit_Index = 0;
        }

        public void StartPlay(long finalscore, EPlayerPosition pos, long AwardNoticeId, long KillPlayerId, M2C_FishDie info, int pb)
        {
            CurrentHitGold = 0;
            CurrentHit_Index = 0;
            // With one group, Hits_Count is 0 and the sequence plays a single hit.
            Hits_Count = info.Dragon.WildFishes.count - 1;
            this.info = info;
            this.pos = pos;
            this.pb = pb;
            sumGold = finalscore;
            this.AwardNoticeId = AwardNoticeId;
            this.KillPlayerId = KillPlayerId;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            // Must follow the assignments of info and pb, since it reads both.
            CalculateGold();
            // The score panel starts below center. ResetToBeginning rewinds the previous run's
            // tween before it is aimed at the player's corner.
            score_bg.localPosition = new Vector3(0, -140, 0);
            score_tweenPosition.ResetToBeginning();
            score_tweenPosition.to = GetTarget(this.pos);
            this.GameObject.SetActive(true);
            tortoise_show_Animator.gameObject.SetActive(true);
            tortoise_show_Animator.PlayFromFrame(0);
            CoroutineManager.StartCoroutine(PlayTortoise());
        }

        public Vector3 GetTarget(EPlayerPosition pos)
        {
            // When the view is inverted, each seat maps to the diagonally opposite anchor:
            // left_bottom to right_up, right_bottom to left_up, left_up to right_bottom, and
            // right_up (the else) to left_bottom.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    return PlayerPrizeTarget[EPlayerPosition.right_up];
                }
                else if (pos == EPlayerPosition.right_bottom)
                {
                    return PlayerPrizeTarget[EPlayerPosition.left_up];
                }
                else if (pos == EPlayerPosition.left_up)
                {
                    return PlayerPrizeTarget[EPlayerPosition.right_bottom];
                }
                else
                {
                    return PlayerPrizeTarget[EPlayerPosition.left_bottom];
                }
            }
            else
            {
                // The dictionary must already hold the key, so this needs SetTarget to have run.
                return PlayerPrizeTarget[pos];

            }
        }

        /// <summary>
        /// Sound plays at 0s; from 1.2s the tortoise grows from 0 to scale 1.2 over 1s, and the
        /// first Play starts at 2.2s.
        /// </summary>
        private IEnumerator PlayTortoise()
        {
            MusicSoundComponent.Instance.PlaySound("sound_orb", 1);
            yield return new WaitForSeconds(1.2f);
            MusicSoundComponent.Instance.PlayMusic("bg_tortoise_hit");
            main.SetActive(true);
            trotoise.gameObject.SetActive(true);
            trotoise.localScale = Vector3.zero;
            trotoise.DOScale(1.2f, 1);
            tweenTortoiseRotation.PlayForward();
            yield return new WaitForSeconds(1f);
            CoroutineManager.StartCoroutine(Play());
        }

        private void CalculateGold()
        {
            // Example with pb 10: group 0 with rates 2 and 3 gives 50, and group 1 with rate 4
            // gives 40, so the list is [50, 90].
            Hit_Gold_List = new List<long>();
            long sum = 0;
            for (int j = 0; j < info.Dragon.WildFishes.count; j++)
            {
                long Gold = 0;
                for (int i = 0; i < info.Dragon.WildFishes[j].Fishes.count; ++i)
                {
                    FishCoinConfig fishCoinConfig = configComponent.Get(typeof(FishCoinConfig), info.Dragon.WildFishes[j].Fishes[i]) as FishCoinConfig;
                    // Each fish is worth pb times its FishCoinConfig rate, the same value
                    // CreateCoinAndScore gives its coins.
                    Gold += (long)pb * fishCoinConfig.rate;
                }
                sum += Gold;
                Hit_Gold_List.Add(sum);
            }
        }

        /// <summary>
        /// One hit, timed from its start: the tortoise settles to scale 1 by 0.75s and the glow and
        /// fire play. At 1.52s the hit sounds and pops start, at 1.72s PlayOnceOver starts (so the
        /// next hit begins at 4.62s), and at 2.52s the coins spawn.
        /// </summary>
        private IEnumerator Play()
        {
            trotoise.DOScale(1, 0.75f);
            yield return new WaitForSeconds(0.75f);
            spine_tortoise.Initialize(true);
            spine_tortoise.gameObject.SetActive(true);
            spine_tortoise.state.SetAnimation(0, "GLOW", false);
            spine_fire.gameObject.SetActive(true);
            spine_fire.state.SetAnimation(0, "once", false);
            yield return new WaitForSeconds(0.77f);
            MusicSoundComponent.Instance.PlaySound("sound_boss_boom", 1);
            // The sound number is the 1-based hit capped at 5: hits 1 to 5 use their own sound,
            // and later hits reuse the fifth.
            MusicSoundComponent.Instance.PlaySound("sound_tortoise_hit_" + ((CurrentHit_Index + 1 > 5) ? 5 : (CurrentHit_Index + 1)), 1);
            other_Info.SetActive(true);
            CoroutineManager.StartCoroutine(PlayHit_Tween());
            CoroutineManager.StartCoroutine(PlayOrb_Tween());
            yield return new WaitForSeconds(0.2f);
            // Only the first hit counts its score here; later hits count up in DelayPlayCoinSound,
            // 2.9s after their coins spawn.
            if (CurrentHit_Index == 0)
            {
                TweenScore(CurrentHit_Index);
            }
            spine_tortoise.gameObject.SetActive(false);
            CoroutineManager.StartCoroutine(PlayOnceOver());
            yield return new WaitForSeconds(0.8f);
            // Runs 0.8s after PlayOnceOver starts, well before that coroutine advances
            // CurrentHit_Index at 2.9s, so it still reads this hit's fish group.
            CreateCoinAndScore();
            if (CurrentHit_Index == 0)
            {
                // The fire effect starts only on the first hit and stays on until _Finished or
                // OtherPlayerLeave stops it.
                Game.Scene.GetComponent<DragonDieEffectComponent>().PlayFire();
            }
            spine_fire.gameObject.SetActive(false);
        }

        private IEnumerator PlayOnceOver()
        {
            // Either starts the next hit, or, on the last hit, hides the combo display and starts
            // the score panel's flight 6.9s later.
            if (CurrentHit_Index < Hits_Count)
            {
                yield return new WaitForSeconds(2.9f);
                CurrentHit_Index++;
                CoroutineManager.StartCoroutine(Play());
            }
            else
            {
                yield return new WaitForSeconds(2.9f);
                hit.gameObject.SetActive(false);
                yield return new WaitForSeconds(4f);
                Finished();
            }
        }

        private void Finished()
        {
            HideCenter();
            // The finish callback registered in Awake continues from here into _Finished.
            score_tweenPosition.PlayForward();
        }
        private void HideCenter()
        {
            trotoise.gameObject.SetActive(false);
            hit.gameObject.SetActive(false);
        }

        private void OnTweenPositionFinished()
        {
            CoroutineManager.StartCoroutine(_Finished());
        }

        private IEnumerator _Finished()
        {
            score_bg.transform.DOScale(1.3f, 0.3f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.3f);
            score_bg.transform.DOScale(0f, 0.3f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.3f);
            // The big-win check works in multiples of the bet, e.g. 9000 over pb 100 gives 90.
            // Only the local player gets the big-win screen; for other players the award plays at
            // once.
            if (!player.InfoInGameUser.IsOtherPlayer && FishHelper.GetIsBigWin(EDie_FishType.Tortoise, sumGold / pb))
            {
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                // PlayOver is not called directly here; it runs through the action callback given
                // to the big-win component.
                Game.Scene.GetComponent<FUIFish_BigWinComponent>().Play(sumGold, EDie_FishType.Tortoise, false, action);
            }
            else
            {
                PlayOver(sumGold);
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            }
            Game.Scene.GetComponent<DragonDieEffectComponent>().StopFire();
            // Reset also stops this coroutine, which loses nothing because it is the last step.
            Reset();
        }

        private void PlayOver(long totalGold)
        {
            // Looks the player up by seat again instead of using the cached player field.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(totalGold, EDie_FishType.Tortoise, AwardNoticeId, KillPlayerId,false);
        }

        private void TweenScore(int currentIndex)
        {
            MusicSoundComponent.Instance.PlayCanStopSound("sound_fish_bigwin_addScore", 1);
            // baseScore keeps the previous total before CurrentHitGold moves on, so the label
            // counts from the last hit's total to this one's: with [50, 90], hit 1 counts 50 to 90
            // over 1.8s.
            double baseScore = CurrentHitGold;
            CurrentHitGold = Hit_Gold_List[currentIndex];
            DOTween.To(() => { return baseScore; }, value =>
            {
                score_Label.text = GoldHelper.ToCommasNumber((long)value);
            }, Hit_Gold_List[currentIndex], 1.8f).SetEase(Ease.Linear).onComplete = () =>
            {
                MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
                // After the last hit the label is set to sumGold, so the final display matches the
                // total that is awarded.
                if (currentIndex == Hits_Count)
                {
                    score_Label.text = GoldHelper.ToCommasNumber(sumGold);
                }
            };

        }

        public void CreateCoinAndScore()
        {
            // Spawns one coin batch per fish in the current group, from random positions toward
            // Vector3.zero.
            current_Die_Fishs = info.Dragon.WildFishes[CurrentHit_Index].Fishes;
            for (int i = 0; i < current_Die_Fishs.Count; i++)
            {
                FishCoinConfig fishCoinConfig = configComponent.Get(typeof(FishCoinConfig), current_Die_Fishs[i]) as FishCoinConfig;
                Vector3 coin_pos = fishPrefabManager.GetRandomCoinPos();
                Vector3 end_pos = Vector3.zero;
                player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(coin_pos, end_pos, pb * fishCoinConfig.rate, fishCoinConfig.coinNum, FishHelper.GetCoinType(pos), pb, ECoinFromType.CommonBoss);
            }
            MusicSoundComponent.Instance.PlaySound("sound_boss_coin", 1);
            // The index is passed by value because CurrentHit_Index will have advanced by the time
            // the delayed score tween runs.
            CoroutineManager.StartCoroutine(DelayPlayCoinSound(CurrentHit_Index));
        }

        private IEnumerator DelayPlayCoinSound(int currentIndex)
        {
            yield return new WaitForSeconds(2.9f);
            if (currentIndex!=0)
            {
                TweenScore(currentIndex);
            }
            yield return new WaitForSeconds(0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_lw_jb_shou", 1);
        }

        private IEnumerator PlayHit_Tween()
        {
            yield return new WaitForSeconds(0.033f);
            hit.localScale = Vector3.one;
            hit.gameObject.SetActive(true);
            // The first hit hides the combo number and sprite and pops the crazy child instead;
            // later hits show the 1-based number, e.g. index 2 shows "3".
            hit_Label.gameObject.SetActive(CurrentHit_Index > 0);
            hit_sprite.gameObject.SetActive(CurrentHit_Index > 0);
            if (CurrentHit_Index > 0)
            {
                yield return new WaitForSeconds(0.033f);
                // Punch scale 1, 1.7, 1.6, 1 over about 0.13s, driven by waits rather than a
                // tween.
                hit.localScale = Vector3.one * 1.7f;
                hit_Label.text = (CurrentHit_Index + 1).ToString();
                yield return new WaitForSeconds(0.033f);
                hit.localScale = Vector3.one * 1.6f;
                yield return new WaitForSeconds(0.066f);
                hit.localScale = Vector3.one;
            }
            else
            {
                CoroutineManager.StartCoroutine(PlayCrazy_Tween());
            }
        }
        private IEnumerator PlayCrazy_Tween()
        {
            crazy.localScale = Vector3.one;
            yield return new WaitForSeconds(0.033f);
            crazy.localScale = Vector3.one * 1.7f;
            yield return new WaitForSeconds(0.033f);
            crazy.localScale = Vector3.one * 1.6f;
            yield return new WaitForSeconds(0.066f);
            crazy.localScale = Vector3.one;
        }

        private IEnumerator PlayOrb_Tween()
        {
            // The score panel grows in steps to 1.4, then DOTween eases it back to 1 over 0.8s.
            score_bg.gameObject.SetActive(true);
            score_bg.localScale = Vector3.one;
            yield return new WaitForSeconds(0.033f);
            score_bg.localScale = Vector3.one * 1.05f;
            yield return new WaitForSeconds(0.033f);
            score_bg.localScale = Vector3.one * 1.15f;
            yield return new WaitForSeconds(0.066f);
            score_bg.localScale = Vector3.one * 1.4f;
            yield return new WaitForSeconds(0.033f);
            score_bg.DOScale(1f, 0.8f);
        }
    }
}
