/*
 * Shows the score overlay for a bull-fish catch at one player's seat and drives the clone-fish
 * kills that go with it. Init binds the seat, catch message and bull fish, then resets the
 * overlay. Each Play or PlayAwake call picks nearby or all active fish, trims them to fit the
 * hit's score, kills the natural ones and, 3.5 s later, counts the label up. Over or Miss ends the
 * round with the awake or no-awake banner, whose fade-out pays SumGold, reopens firing and resets.
 * Coroutines run on one CoroutineManager that Reset stops, and CurrentGold carries the running
 * total between hits.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
    public class InGameBullComponent : Component
    {
        private Transform trans;
        /// <summary>
        /// Positions of the four seat anchors, read once in SetTarget; GetTarget maps the current
        /// seat onto one of them.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerTarget { get; private set; }
        public CoroutineManager CoroutineManager { get; private set; }

        private GameObject MainScore_Obj;
        private UILabel score_Label;
        private UILabel score_Label_self;
        private UILabel score_Label_other;

        private GameObject Pb_Obj;
        private TweenAlpha Pb_TweenAlpha;

        private GameObject Score_bg_Obj;

        private UILabel pb_Label;

        private GameObject No_Awake_Obj;
        private GameObject Awake_Obj;
        private GameObject Awake_BigWin_Obj;

        private GameObject Hit_Obj;
        private UILabel hit_Label;
        private UISprite miss_Sprite;
        private UISprite awake_Sprite;

        private TweenAlpha main_Score_tweenAlpha;
        private TweenAlpha hit_tweenAlpha;

        private GameConfigComponent configComponent;


        private EPlayerPosition pos;
        private Player player;
        /// <summary>
        /// Score already shown on the label. It grows only when a score tween completes, so each
        /// hit counts up from the previous total; Reset sets it back to 0.
        /// </summary>
        private long CurrentGold;


        /// <summary>
        /// Combo count for awake hits, raised by PlayAwake and shown by PlaySmash.
        /// </summary>
        private int HitCount = 0;

        /// <summary>
        /// Catch message from Init. Its Pb1B1 multiplies every fish rate used here, and its SumGold
        /// is paid when the overlay fades out.
        /// </summary>
        private M2C_FishDie fishDie_Info;

        private UIPanel MainPanel;

        private BullFishComponent bullFishComponent;
        public void Awake()
        {
            // Takes the prefab from the first prize bundle that holds it; the loop stops at the
            // first match.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i],
                    "InGameBullComponent", out UnityEngine.Object obj))
                {
                    GameObject = (GameObject) UnityEngine.Object.Instantiate(obj);
                    break;
                }
            }

            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            fishComponent = Game.Scene.GetComponent<FishComponent>();

            MainScore_Obj = trans.Find("MainScore").gameObject;
            main_Score_tweenAlpha = MainScore_Obj.transform.GetComponent<TweenAlpha>();

            Pb_Obj = MainScore_Obj.transform.Find("Pb").gameObject;
            Pb_TweenAlpha = Pb_Obj.GetComponent<TweenAlpha>();

            pb_Label = Pb_Obj.transform.Find("pb").GetComponent<UILabel>();

            Score_bg_Obj = MainScore_Obj.transform.Find("bg").gameObject;

            score_Label_self = Score_bg_Obj.transform.Find("score_self").GetComponent<UILabel>();
            score_Label_other = Score_bg_Obj.transform.Find("score_other").GetComponent<UILabel>();

            No_Awake_Obj = MainScore_Obj.transform.Find("no_awake").gameObject;
            Awake_Obj = MainScore_Obj.transform.Find("awake").gameObject;
            Awake_BigWin_Obj = MainScore_Obj.transform.Find("awake_bigwin").gameObject;

            Hit_Obj = trans.Find("Hit").gameObject;
            hit_tweenAlpha = Hit_Obj.GetComponent<TweenAlpha>();
            miss_Sprite = trans.Find("Miss").GetComponent<UISprite>();
            awake_Sprite = trans.Find("Awake").GetComponent<UISprite>();

            hit_Label = Hit_Obj.transform.Find("count").GetComponent<UILabel>();

            PlayerTarget = new Dictionary<EPlayerPosition, Vector3>();

            // The main score fade ends the round: when it finishes, OnMainTweenAlphaFinished pays
            // out and resets.
            main_Score_tweenAlpha.AddOnFinished(OnMainTweenAlphaFinished);
            MainPanel = trans.GetComponent<UIPanel>();
            // Draws two sorting orders above the boss wheel layer.
            MainPanel.sortingOrder = FishSortOrder.Boss_ZhuanPan + 2;
            SetTarget();
        }

        void SetTarget()
        {
            // Anchors are stored as world positions copied once, so later moves of these
            // transforms are not seen here.
            PlayerTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").position;
            PlayerTarget[EPlayerPosition.left_up] = trans.Find("left_up").position;
            PlayerTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").position;
            PlayerTarget[EPlayerPosition.right_up] = trans.Find("right_up").position;
            // The overlay stays hidden until Init shows it.
            GameObject.SetActive(false);
        }

        /// <summary>
        /// Returns the anchor the score panel sits on. When the view is inverted the seat is
        /// mirrored diagonally: left_bottom uses right_up, right_bottom uses left_up, left_up uses
        /// right_bottom, and any other seat uses left_bottom.
        /// </summary>
        Vector3 GetTarget()
        {
            Vector3 v3;

            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    v3 = PlayerTarget[EPlayerPosition.right_up];
                }
                else if (pos == EPlayerPosition.right_bottom)
                {
                    v3 = PlayerTarget[EPlayerPosition.left_up];
                }
                else if (pos == EPlayerPosition.left_up)
                {
                    v3 = PlayerTarget[EPlayerPosition.right_bottom];
                }
                else
                {
                    v3 = PlayerTarget[EPlayerPosition.left_bottom];
                }
            }
            else
            {
                v3 = PlayerTarget[pos];
            }

            return v3;
        }

        /// <summary>
        /// Returns the overlay to idle: stops this component's coroutines, rewinds the fades, hides
        /// every piece, moves the panel to the seat anchor and clears the running gold and combo.
        /// Init calls it before showing, and it runs again when a round ends or the player leaves.
        /// </summary>
        void Reset()
        {
            CoroutineManager.StopAllCoroutines();
            main_Score_tweenAlpha.ResetToBeginning();
            Pb_TweenAlpha.ResetToBeginning();

            Pb_Obj.SetActive(false);


            hit_tweenAlpha.ResetToBeginning();
            Hit_Obj.SetActive(false);

            MainScore_Obj.SetActive(false);
            No_Awake_Obj.SetActive(false);
            Awake_Obj.SetActive(false);
            Awake_BigWin_Obj.SetActive(false);
            Score_bg_Obj.SetActive(false);

            miss_Sprite.gameObject.SetActive(false);
            awake_Sprite.gameObject.SetActive(false);

            // Depends on pos, so Init sets the seat before calling Reset.
            MainScore_Obj.transform.position = GetTarget();
            Hit_Obj.SetActive(false);
            CurrentGold = 0;

            HitCount = 0;
            hit_Label.text = "";

            score_Label_other.gameObject.SetActive(false);
            score_Label_self.gameObject.SetActive(false);

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Starts a round for one seat. It must run before Play, PlayAwake, Over or Miss, since
        /// they read fishDie_Info, player and score_Label set here.
        /// </summary>
        public void Init(EPlayerPosition pos, M2C_FishDie info, BullFishComponent bullFish)
        {
            this.pos = pos;
            this.fishDie_Info = info;
            this.bullFishComponent = bullFish;
            list = new List<Fish>();
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            Reset();
            pb_Label.text = GoldHelper.ToAbbreviationNumber(fishDie_Info.Pb1B1);
            GameObject.SetActive(true);
            MainScore_Obj.SetActive(true);
            pb_Label.text = GoldHelper.ToAbbreviationNumber(fishDie_Info.Pb1B1);
            Pb_Obj.SetActive(true);
            Pb_TweenAlpha.PlayForward();

            // The local player and other players use different score labels; score_Label points at
            // the chosen one for TweenScore and PlayScoreScale.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                score_Label = score_Label_self;
                score_Label.text = "0";
                score_Label_self.gameObject.SetActive(true);
            }
            else
            {
                score_Label = score_Label_other;
                score_Label.text = "0";
                score_Label_other.gameObject.SetActive(true);
            }
        }

        private List<Fish> list;


        /// <summary>
        /// Handles a non-awake hit at pos with its hit fish ids. The work runs as a coroutine, so
        /// the caller does not wait out the 3.5 s delay.
        /// </summary>
        public void Play(IList<int> fishs, Vector3 pos)
        {
            CoroutineManager.StartCoroutine(CreateCloneFish(fishs, pos, false));
        }
        FishComponent fishComponent;
        /// <summary>
        /// Kills clone fish worth about the hit's score, then counts the label up. Awake hits draw
        /// from all active fish with a cap of 20, others from fish near pos with a cap of 10. The
        /// list is cut by CalcFinalFishs before any fish dies.
        /// </summary>
        IEnumerator CreateCloneFish(IList<int> fishs, Vector3 pos, bool isAwake = false)
        {
            
            if (isAwake)
            {
                list = fishComponent.GetActiveFishIdsByBullAwake();
            }
            else
            {
                list = fishComponent.GetActiveFishIdsByBullNoAwake(pos);
            }


            var CurrentIndexGold = GetScore(fishs);

            // The budget includes gold already counted, so later hits can select more fish than
            // their own score alone would allow.
            CalcFinalFishs(CurrentIndexGold + CurrentGold, isAwake ? 20 : 10);


            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FishInfo != null)
                {
                    Fish fish = fishComponent.GetCloneFish(list[i].FishInfo.FishInstanceID);

                    // Each dying fish shows its config rate times Pb1B1, the same value
                    // CalcFinalFishs sums.
                    var rate = (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig).rate *
                               fishDie_Info.Pb1B1;
                    //自然鱼处理
                    if (fish.FishInfo.FishBase.Id < 14)
                    {
                        (fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, rate, true);
                    }
                }
            }

            // Waits for the death effects, then counts the label up by this hit's score rather
            // than by the selected fish total.
            yield return new WaitForSeconds(3.5f);
            TweenScore(CurrentIndexGold);
        }

        long gold = 0;

        /// <summary>
        /// Keeps the leading fish of list whose running value stays within currentGold. Example:
        /// with a budget of 300 and fish worth 100, 150 and 80 in order, totals 100 and 250 are
        /// kept, while 330 exceeds 300, so the loop stops with two fish. The count check also runs
        /// before each add and can stop the loop. The order of list decides which fish are kept.
        /// </summary>
        void CalcFinalFishs(long currentGold, int maxCount)
        {
            gold = 0;
            List<Fish> cacheList = new List<Fish>();
            for (int i = 0; i < list.Count; i++)
            {
                gold += (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig)
                            .rate *
                        fishDie_Info.Pb1B1;
                if (gold > currentGold || cacheList.Count > maxCount)
                {
                    break;
                }

                cacheList.Add(list[i]);
            }

            // Replaces list, so the kill loop in CreateCloneFish sees only the kept fish.
            list = cacheList;
        }
        /// <summary>
        /// Each awake hit raises the combo, plays the combo pop, and selects from every active fish
        /// rather than those near a point.
        /// </summary>
        public void PlayAwake(IList<int> fishs)
        {
            HitCount++;
            CoroutineManager.StartCoroutine(PlaySmash());
            
            CoroutineManager.StartCoroutine(CreateCloneFish(fishs, Vector3.zero, true));
        }

        /// <summary>
        /// Pops the combo badge to 2.27× in 0.067 s, then eases it back to 1× over 0.367 s.
        /// </summary>
        IEnumerator PlaySmash()
        {
            Hit_Obj.SetActive(true);
            hit_Label.text = HitCount.ToString();
            Hit_Obj.transform.localScale = Vector3.one;
            Hit_Obj.transform.DOScale(2.27f, 0.067f);
            yield return new WaitForSeconds(0.067f);
            Hit_Obj.transform.DOScale(1, 0.367f);
        }

        /// <summary>
        /// Sums the per-fish values from GetScoreFromFish; an empty id list gives 0.
        /// </summary>
        private long GetScore(IList<int> fishs)
        {
            var scores = GetScoreFromFish(fishs);
            long score = 0;
            for (int i = 0; i < scores.Count; i++)
            {
                score += scores[i];
            }

            return score;
        }
        Tweener tween_score;
        /// <summary>
        /// Counts the label from CurrentGold up to CurrentGold plus gold over 1 s, linearly. The
        /// coin sound plays only for the local player.
        /// </summary>
        void TweenScore(long gold)
        {
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in");
            }

            Score_bg_Obj.SetActive(true);
            var baseScore = (double)CurrentGold;
            var finalGold = (long)(CurrentGold + gold);
            // The tween drives a double and writes a comma-formatted long, so the label shows
            // whole numbers throughout.
            tween_score = DOTween.To(() => baseScore, value => { score_Label.text = GoldHelper.ToCommasNumber((long)value); },
                finalGold, 1).SetEase(Ease.Linear);
            // CurrentGold is committed only on completion, which is what lets the next hit start
            // from this total.
            tween_score.onComplete = () =>
            {
                CurrentGold = finalGold;
                CoroutineManager.StartCoroutine(PlayScoreScale());
            };
        }

        /// <summary>
        /// Pulses the label to 1.28× over 1/30 s, then back to 1× over 0.1 s.
        /// </summary>
        IEnumerator PlayScoreScale()
        {
            score_Label.transform.DOScale(Vector3.one * 1.28f, 1.0f / 30);
            yield return new WaitForSeconds(1.0f / 30);
            score_Label.transform.DOScale(Vector3.one, 1.0f / 30f * 3);
        }




        /// <summary>
        /// Value of each hit fish id is Pb1B1 times its config rate, cast to long. Example: Pb1B1
        /// 10 and rate 3 give 30. Results keep the order of fishs.
        /// </summary>
        public List<long> GetScoreFromFish(IList<int> fishs)
        {
            List<long> score = new List<long>();
            for (int i = 0; i < fishs.Count; i++)
            {
                var config = configComponent.Get(typeof(FishHwConfig), fishs[i]) as FishHwConfig;
                score.Add((long)(fishDie_Info.Pb1B1 * config.rate));
            }

            return score;
        }

        /// <summary>
        /// Ends an awake round with the big-win banner; the score fade at its end triggers the
        /// payout.
        /// </summary>
        public void Over()
        {
            CoroutineManager.StartCoroutine(PlayAwake());
        }

        /// <summary>
        /// Ends a round that did not awake. The miss sprite shakes at once, while the no-awake
        /// banner waits 2 s before appearing.
        /// </summary>
        public void Miss(Vector3 pos)
        {
            CoroutineManager.StartCoroutine(PlayMissTweener(pos));
            CoroutineManager.StartCoroutine(PlayNoAwake());
        }

        /// <summary>
        /// Fades the miss sprite in over 0.2 s, then shakes it three times to x = 70 and back at
        /// 0.2 s per leg. The last return leg has no wait, so the 0.2 s fade-out starts with it;
        /// the sprite is hidden afterwards.
        /// </summary>
        IEnumerator PlayMissTweener(Vector3 pos)
        {
            miss_Sprite.gameObject.SetActive(true);

            miss_Sprite.alpha = 1;
            DOTween.To(() => 0, (value) => { miss_Sprite.alpha = value; }, 1, 0.2f);
            for (int i = 0; i < 3; i++)
            {
                miss_Sprite.transform.DOLocalMoveX(70, 1.0f / 5).SetEase(Ease.Linear);
                yield return new WaitForSeconds(1.0f / 5);
                miss_Sprite.transform.DOLocalMoveX(0, 1.0f / 5).SetEase(Ease.Linear);
                if (i != 2)
                {
                    yield return new WaitForSeconds(1.0f / 5);
                }
            }

            DOTween.To(() => 1, (value) => { miss_Sprite.alpha = value; }, 0, 0.2f);
            yield return new WaitForSeconds(1.0f / 5);
            miss_Sprite.gameObject.SetActive(false);
        }

        /// <summary>
        /// Shows the awake banner large and opaque, then animates it; it is hidden again about 2.8
        /// s later.
        /// </summary>
        public void AwakeTip()
        {
            awake_Sprite.transform.localScale = Vector3.one * 2.7f;
            awake_Sprite.alpha = 1;
            awake_Sprite.gameObject.SetActive(true);
            CoroutineManager.StartCoroutine(PlayAwakeTip());
        }

        /// <summary>
        /// Shrinks from 2.7× to 1× in 0.3 s, pulses to 1.15× and back five times (2 s), then grows
        /// back to 2.7× while fading out over 0.5 s.
        /// </summary>
        IEnumerator PlayAwakeTip()
        {
            awake_Sprite.transform.DOScale(1, 0.3f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.3f);
            for (int i = 0; i < 5; i++)
            {
                awake_Sprite.transform.DOScale(1.15f, 0.2f).SetEase(Ease.Linear);
                yield return new WaitForSeconds(0.2f);
                awake_Sprite.transform.DOScale(1f, 0.2f).SetEase(Ease.Linear);
                yield return new WaitForSeconds(0.2f);
            }

            awake_Sprite.transform.DOScale(2.7f, 0.5f).SetEase(Ease.Linear);

            DOTween.To(() => 1, (value) => { awake_Sprite.alpha = value; }, 0, 0.5f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(0.5f);
            awake_Sprite.gameObject.SetActive(false);
        }

        /// <summary>
        /// Hides the combo and pops the awake banner over 0.5 s. It then slides the big-win label
        /// from y = 50 to 120 and holds it, so the main fade begins 2.8 s after the start.
        /// </summary>
        IEnumerator PlayAwake()
        {
            Hit_Obj.SetActive(false);
            Awake_Obj.transform.localScale = Vector3.zero;
            Awake_Obj.SetActive(true);
            Awake_Obj.transform.DOScale(1, 0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_powerup_win");
            yield return new WaitForSeconds(0.5f);
            Awake_BigWin_Obj.transform.localPosition = new Vector3(0, 50, 0);
            Awake_BigWin_Obj.SetActive(true);
            Awake_BigWin_Obj.transform.DOLocalMoveY(120, 0.3f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(2.0f + 0.3f);
            main_Score_tweenAlpha.PlayForward();
        }

        /// <summary>
        /// The 2 s delay lets the miss shake run before the banner pops in; the banner then holds
        /// for 2.5 s before the main fade.
        /// </summary>
        IEnumerator PlayNoAwake()
        {
            yield return new WaitForSeconds(2);
            No_Awake_Obj.transform.localScale = Vector3.zero;
            No_Awake_Obj.SetActive(true);
            No_Awake_Obj.transform.DOScale(1, 0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_youwin");
            yield return new WaitForSeconds(0.5f);
            yield return new WaitForSeconds(2.0f);
            main_Score_tweenAlpha.PlayForward();
        }

        /// <summary>
        /// At round end, adds SumGold to the player and acknowledges the award notice for the local
        /// player only. It then restores firing and music, raises the good-evaluation event when
        /// SumGold over Pb1B1 counts as a bull big win, and resets the overlay.
        /// </summary>
        void OnMainTweenAlphaFinished()
        {
            player.AddScore(fishDie_Info.SumGold);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                FishHelper.RequestAckAward(fishDie_Info.AwardNoticeId);
            }

            OpenLockFire();

            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();

            if (FishHelper.GetIsBigWin_Hw(EDie_FishType.Bull, fishDie_Info.SumGold / fishDie_Info.Pb1B1))
            {
                Game.EventSystem.Run("Show_GoodEvaluate");
            }

            Reset();
        }


        /// <summary>
        /// Firing and cannon input are restored only for the local player. The boss block flag
        /// clears for every seat, and the cannon fire effect turns off unless the seat is still in
        /// its own block state.
        /// </summary>
        void OpenLockFire()
        {
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                player.SetFireEnable(true);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(false);
            }

            player.InfoInGameUser.isBossGameBlockState = false;

            if (!player.InfoInGameUser.isBlockState)
            {
                Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(false);
            }
        }

        /// <summary>
        /// Acts only for the seat this overlay serves. A visible overlay drops its score tween,
        /// tells the bull fish, resets and restores music. A hidden one only tells the bull fish
        /// and restores music, and only when a bull fish was set.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if (this.pos == pos)
            {
                if (GameObject.activeSelf)
                {
                    // Kill skips onComplete, so the unfinished count never reaches CurrentGold.
                    tween_score?.Kill();
                    if (bullFishComponent != null)
                    {
                        bullFishComponent.OtherPlayLeave();
                    }
                    Reset();
                    Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                }
                else
                {
                    if (bullFishComponent != null)
                    {
                        bullFishComponent.OtherPlayLeave();
                        Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                    }
                }
            }
        }
    }
}
