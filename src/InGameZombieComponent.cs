/*
 * Drives a player's overlay during a zombie-fish bonus round. It loads a UI prefab, shows the bet,
 * runs the light, hit-count, miss and award animations, and counts winnings into a score label.
 * Init must come first: it stores the seat, the M2C_FishDie data and the player, resets the view
 * and starts the first light loop. Play and PlayHit pick random active fish whose rate times Pb1B1
 * fits the won score, kill their clones, then count the score up. Miss or HitDisable fade the main
 * score, and that fade's finish callback pays the player and calls Reset.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;

namespace ETHotfix
{
    /// <summary>
    /// Hooks creation of an InGameZombieComponent to its Awake method.
    /// </summary>
    [ObjectSystem]
    public class InGameZombieComponentAwakeSystem : AwakeSystem<InGameZombieComponent>
    {
        public override void Awake(InGameZombieComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// Child references are looked up once in Awake and reused for every round; per-round state is
    /// cleared by Reset.
    /// </summary>
    public class InGameZombieComponent : Component
    {
        private Transform trans;

        private GameObject RockOn_Obj;
        private UISprite rock_Sprite;
        private UISprite rock_bg_Sprite;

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

        private TweenAlpha main_Score_tweenAlpha;
        private TweenAlpha hit_tweenAlpha;

        private GameConfigComponent configComponent;
        private EPlayerPosition pos;
        private Player player;

        /// <summary>
        /// Running total shown in the score label; it grows only when a TweenScore count finishes
        /// and is zeroed by Reset.
        /// </summary>
        private long CurrentGold = 0;
        /// <summary>
        /// Counts hit pulses across all PlayHit calls in a round; Reset zeroes it.
        /// </summary>
        private int HitCount = 0;
        private M2C_FishDie fishDie_Info;

        private GameObject Light_Obj;
        private UIWidget Yellow_Light_Obj;
        private UIWidget Green_Light_Obj;

        private Coroutine coroutine_Light_1;
        private Coroutine coroutine_Light_2;

        private Animator rockOn_animator;

        /// <summary>
        /// World positions of the four seat anchors, filled by SetTarget; GetTarget reads them to
        /// place the main score.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerTarget { get; private set; }

        private List<Fish> list;
        private FishComponent fishComponent;
        private ZombieFishComponent zombieFishComponent;

        /// <summary>
        /// isNormal keeps _PlayFirstLight looping and isPower keeps _PlayPowerLight looping;
        /// clearing a flag ends its loop at the next check.
        /// </summary>
        private bool isNormal = false;
        private bool isPower = false;

        public CoroutineManager CoroutineManager { get; private set; }

        /// <summary>
        /// Running value total used only by CalcFinalFishs; the locals named gold elsewhere are
        /// separate.
        /// </summary>
        private long gold;

        public void Awake()
        {
            // Bundle names are tried in order, and the first one holding an
            // "InGameZombieComponent" asset is instantiated; later names are not checked.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                UnityEngine.Object obj;
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "InGameZombieComponent", out obj))
                {
                    GameObject = (GameObject)UnityEngine.Object.Instantiate(obj);
                    break;
                }
            }
            // ComponentView links the instantiated GameObject back to this component.
            this.GameObject.AddComponent<ComponentView>().Component = this;
            this.trans = GameObject.transform;
            // Every coroutine here runs on this manager, so the StopAllCoroutines call in Reset
            // cancels all of them together.
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            fishComponent = Game.Scene.GetComponent<FishComponent>();

            // Child paths must match the prefab hierarchy, because Find returns null for a missing
            // child and the chained member access then throws.
            RockOn_Obj = trans.Find("RockOn").gameObject;
            // The Animator sits on the root, not on RockOn; PlayRockOn fires its "tri" trigger.
            rockOn_animator = trans.GetComponent<Animator>();
            rock_Sprite = RockOn_Obj.transform.Find("rock").GetComponent<UISprite>();
            rock_bg_Sprite = RockOn_Obj.transform.Find("rock_bg").GetComponent<UISprite>();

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
            hit_Label = Hit_Obj.transform.Find("count").GetComponent<UILabel>();
            Light_Obj = trans.Find("Light").gameObject;
            Yellow_Light_Obj = Light_Obj.transform.Find("Light_Yellow").GetComponent<UIWidget>();
            Green_Light_Obj = Light_Obj.transform.Find("Light_Green").GetComponent<UIWidget>();

            PlayerTarget = new Dictionary<EPlayerPosition, Vector3>();

            // The end of the main score fade marks the end of the round; OnMainTweenAlphaFinished
            // pays out and resets.
            main_Score_tweenAlpha.AddOnFinished(OnMainTweenAlphaFinished);

            // SetTarget ends by hiding the root, so the overlay stays hidden until Init shows it.
            SetDepth();
            SetTarget();
        }

        /// <summary>
        /// Anchor world positions are read once here, so later movement of those anchors is not
        /// reflected.
        /// </summary>
        private void SetTarget()
        {
            PlayerTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").position;
            PlayerTarget[EPlayerPosition.left_up] = trans.Find("left_up").position;
            PlayerTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").position;
            PlayerTarget[EPlayerPosition.right_up] = trans.Find("right_up").position;

            GameObject.SetActive(false);
        }

        private void SetDepth()
        {
            // Root sorts above BossUI, score and hit panels above Boss_ZhuanPan, and the lights
            // just above the fish background.
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI + 1;
            MainScore_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Boss_ZhuanPan + 2;
            Hit_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Boss_ZhuanPan + 3;
            Light_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.FishBg + 1;
        }

        /// <summary>
        /// When IsNeedInvert is set, each seat maps to the diagonally opposite anchor, for example
        /// left_bottom to right_up. Any seat other than the first three checked falls through to
        /// left_bottom. Otherwise the seat's own anchor is used.
        /// </summary>
        private Vector3 GetTarget()
        {
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    return PlayerTarget[EPlayerPosition.right_up];
                }
                else if (pos == EPlayerPosition.right_bottom)
                {
                    return PlayerTarget[EPlayerPosition.left_up];
                }
                else if (pos == EPlayerPosition.left_up)
                {
                    return PlayerTarget[EPlayerPosition.right_bottom];
                }
                else
                {
                    return PlayerTarget[EPlayerPosition.left_bottom];
                }
            }
            else
                return PlayerTarget[pos];
        }

        /// <summary>
        /// Returns the overlay to its hidden idle state and clears flags, counters and tween
        /// positions so the next Init starts fresh.
        /// </summary>
        private void Reset()
        {
            CoroutineManager.StopAllCoroutines();

            isNormal = false;
            isPower = false;

            main_Score_tweenAlpha.ResetToBeginning();
            Pb_TweenAlpha.ResetToBeginning();
            hit_tweenAlpha.ResetToBeginning();
            Pb_Obj.gameObject.SetActive(false);
            Light_Obj.SetActive(false);
            Hit_Obj.SetActive(false);
            RockOn_Obj.SetActive(false);
            MainScore_Obj.SetActive(false);
            Score_bg_Obj.SetActive(false);
            No_Awake_Obj.SetActive(false);
            Awake_Obj.SetActive(false);
            Awake_BigWin_Obj.SetActive(false);
            miss_Sprite.gameObject.SetActive(false);

            // Reads pos, so Init must set the seat before calling Reset.
            MainScore_Obj.transform.position = GetTarget();

            Hit_Obj.SetActive(false);

            CurrentGold = 0;
            HitCount = 0;

            miss_Sprite.transform.localPosition = Vector3.zero;

            score_Label_other.gameObject.SetActive(false);
            score_Label_self.gameObject.SetActive(false);

            // The root ends hidden; Init reactivates it right after calling Reset.
            GameObject.SetActive(false);
        }

        /// <summary>
        /// Order matters here: pos, info and player are stored before Reset because Reset calls
        /// GetTarget, and every later animation and payout reads fishDie_Info and player.
        /// </summary>
        public void Init(EPlayerPosition pos, M2C_FishDie info, ZombieFishComponent fish)
        {
            this.pos = pos;
            this.fishDie_Info = info;
            list = new List<Fish>();
            zombieFishComponent = fish;
            // Per-round state ends up on this seat's player, which is looked up once here.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

            Reset();

            GameObject.SetActive(true);

            MainScore_Obj.SetActive(true);
            // Pb1B1 is shown as the bet and is also the multiplier applied to every fish rate when
            // values are computed.
            pb_Label.text = GoldHelper.ToAbbreviationNumber(fishDie_Info.Pb1B1);
            Pb_Obj.gameObject.SetActive(true);
            Pb_TweenAlpha.PlayForward();

            // The local player and other players use different labels; score_Label points at the
            // chosen one for TweenScore and PlayScoreScale.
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

            PlayFirstLight();
        }

        public void PlayFirstLight()
        {
            // The handle is kept so PlayPowerLight and StopLight_1 can stop this loop.
            coroutine_Light_1 = CoroutineManager.StartCoroutine(_PlayFirstLight());
        }

        private IEnumerator _PlayFirstLight()
        {
            Light_Obj.SetActive(true);
            Yellow_Light_Obj.alpha = 0;
            Green_Light_Obj.alpha = 0;

            Yellow_Light_Obj.gameObject.SetActive(true);
            Green_Light_Obj.gameObject.SetActive(true);
            // Both lights fade from 0 to 1 over 0.5 s.
            DOTween.To(() =>
            {
                return 0f;
            }, value =>
            {
                Green_Light_Obj.alpha = Yellow_Light_Obj.alpha = value;
            }, 1f, 0.5f).SetEase(Ease.InCubic);

            // After a 4 s hold the blink loop starts. Each cycle fades out over 0.5 s, fades in
            // over 0.1667 s and holds, giving 0.5 + 1.4667 = 1.9667 s per cycle.
            yield return new WaitForSeconds(4);
            isNormal = true;
            // The flag is checked once per cycle, so clearing isNormal alone lets the current
            // cycle finish; StopCoroutine ends it at once.
            while (isNormal)
            {
                DOTween.To(() =>
                {
                    return 1f;
                }, value =>
                {
                    Green_Light_Obj.alpha = Yellow_Light_Obj.alpha = value;
                }, 0f, 0.5f).SetEase(Ease.InCubic);

                yield return new WaitForSeconds(0.5f);

                DOTween.To(() =>
                {
                    return 0f;
                }, value =>
                {
                    Green_Light_Obj.alpha = Yellow_Light_Obj.alpha = value;
                }, 1f, 0.1667f).SetEase(Ease.InCubic);

                yield return new WaitForSeconds(1.4667f);
            }
        }

        /// <summary>
        /// Flags flip and the first loop is stopped before the power loop starts, so the two never
        /// drive the lights together.
        /// </summary>
        public void PlayPowerLight()
        {
            isPower = true;
            isNormal = false;
            CoroutineManager.StopCoroutine(coroutine_Light_1);
            coroutine_Light_2 = CoroutineManager.StartCoroutine(_PlayPowerLight());
        }

        /// <summary>
        /// One cycle is a green flash, two green blinks, three yellow blinks, a 0.6 s hold at full
        /// and a 0.2 s fade out. Each step lasts 3/30 = 0.1 s, so a cycle is 0.2 + 0.4 + 0.6 + 0.6
        /// + 0.2 = 2.0 s.
        /// </summary>
        private IEnumerator _PlayPowerLight()
        {
            while (isPower)
            {

                Yellow_Light_Obj.alpha = 0;
                Green_Light_Obj.alpha = 1;

                yield return new WaitForSeconds(3f / 30);

                DOTween.To(() =>
                {
                    return 1f;
                }, value =>
                {
                    Green_Light_Obj.alpha = value;
                }, 0f, 3f / 30).SetEase(Ease.InCubic);

                yield return new WaitForSeconds(3f / 30);

                for (int i = 0; i < 2; i++)
                {
                    DOTween.To(() =>
                    {
                        return 0f;
                    }, value =>
                    {
                        Green_Light_Obj.alpha = value;
                    }, 1f, 3f / 30).SetEase(Ease.InCubic);

                    yield return new WaitForSeconds(3f / 30);

                    DOTween.To(() =>
                    {
                        return 1f;
                    }, value =>
                    {
                        Green_Light_Obj.alpha = value;
                    }, 0f, 3f / 30).SetEase(Ease.InCubic);

                    yield return new WaitForSeconds(3f / 30);
                }

                for (int i = 0; i < 3; i++)
                {
                    DOTween.To(() =>
                    {
                        return 0f;
                    }, value =>
                    {
                        Yellow_Light_Obj.alpha = value;
                    }, 1f, 3f / 30).SetEase(Ease.InCubic);

                    yield return new WaitForSeconds(3f / 30);

                    DOTween.To(() =>
                    {
                        return 1f;
                    }, value =>
                    {
                        Yellow_Light_Obj.alpha = value;
                    }, 0f, 3f / 30).SetEase(Ease.InCubic);

                    yield return new WaitForSeconds(3f / 30);
                }
                Green_Light_Obj.alpha = 1;
                Yellow_Light_Obj.alpha = 1;

                yield return new WaitForSeconds(0.6f);

                DOTween.To(() =>
                {
                    return 1f;
                }, value =>
                {
                    Yellow_Light_Obj.alpha = Green_Light_Obj.alpha = value;
                }, 0f, 0.2f).SetEase(Ease.InCubic);

                yield return new WaitForSeconds(0.2f);
            }
        }
        /// <summary>
        /// Normal shot: clones are capped through maxCount 10.
        /// </summary>
        public void Play(IList<int> fishs)
        {
            CoroutineManager.StartCoroutine(CreateCloneFish(fishs));
        }


        /// <summary>
        /// Awake-mode shot: maxCount rises to 20, and the hit counter pulses alongside the fish
        /// deaths.
        /// </summary>
        public void PlayHit(IList<int> fishs)
        {
            CoroutineManager.StartCoroutine(CreateCloneFish(fishs, true));
            CoroutineManager.StartCoroutine(PlayHitScale(fishs));
        }

        /// <summary>
        /// Scores the shot's fish ids, then lets CalcFinalFishs keep random active fish whose
        /// combined value fits CurrentGold plus that score. It kills their clones toward this
        /// player's seat, waits, then counts the new score up.
        /// </summary>
        private IEnumerator CreateCloneFish(IList<int> fishs, bool isAwake = false)
        {
            // The candidate list is rebuilt on each shot; CalcFinalFishs replaces it with the kept
            // subset.
            list = fishComponent.GetActiveFishIdsByBullAwake();
            long currentIndexGold = GetScore(fishs);

            CalcFinalFishs(currentIndexGold + CurrentGold, isAwake ? 20 : 10);

            for (int i = 0, len = list.Count; i < len; i++)
            {
                // Entries without FishInfo are skipped.
                if (list[i].FishInfo != null)
                {
                    var fish = fishComponent.GetCloneFish(list[i].FishInfo.FishInstanceID);
                    FishHwConfig fishconfig = (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig);
                    var gold = (fishconfig.rate) * fishDie_Info.Pb1B1;
                    // Only fish whose base Id is below 14 get a FishDie call; the rest are left
                    // alone.
                    if (fish.FishInfo.FishBase.Id < 14)
                    {
                        (fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, gold, true);
                    }
                }
            }
            // The 3.5 s delay lets the death animations play before the score count starts.
            yield return new WaitForSeconds(3.5f);
            TweenScore(currentIndexGold);
        }

        /// <summary>
        /// Repeatedly picks a random remaining fish and adds its rate times Pb1B1 to gold. It stops
        /// once gold exceeds currentGold or the kept count is already above maxCount; otherwise it
        /// moves the fish from list to l. Because the count check runs before the add, up to
        /// maxCount + 1 fish are kept. Example: Pb1B1 100, currentGold 500, rates 2, 2, 3 give
        /// totals 200, 400, then 700, so two fish are kept. An empty list keeps none.
        /// </summary>
        private void CalcFinalFishs(long currentGold, int maxCount)
        {
            gold = 0;
            List<Fish> l = new List<Fish>();
            int rNum = RandomHelper.RandomNumber(0, list.Count);
            while (list.Count > 0)
            {
                FishHwConfig fishconfig = (configComponent.Get(typeof(FishHwConfig), (int)list[rNum].FishInfo.FishBase.Id) as FishHwConfig);
                gold += (fishconfig.rate) * fishDie_Info.Pb1B1;
                if (gold > currentGold || l.Count > maxCount)
                {
                    break;
                }
                l.Add(list[rNum]);
                list.RemoveAt(rNum);
                rNum = RandomHelper.RandomNumber(0, list.Count);
            }
            // Fish that were not chosen are dropped from list.
            list = l;
        }

        /// <summary>
        /// Sums the per-fish values; an empty id list gives 0.
        /// </summary>
        private long GetScore(IList<int> fishs)
        {
            List<long> g = GetScoreFromFish(fishs);

            long gold = 0;
            for (int i = 0, count = g.Count; i < count; i++)
            {
                gold += g[i];
            }
            return gold;
        }

        /// <summary>
        /// Each id bumps HitCount and pulses the label to 1.18 and back at 2/60 s each way. For
        /// example, 15 ids take 15 × 4/60 = 1 s.
        /// </summary>
        private IEnumerator PlayHitScale(IList<int> fishs)
        {
            Hit_Obj.transform.localScale = Vector3.one;
            Hit_Obj.SetActive(true);
            float waitTime = 2f / 60;
            for (int i = 0; i < fishs.Count; i++)
            {
                HitCount++;
                hit_Label.text = HitCount.ToString();
                Hit_Obj.transform.DOScale(1.18f, waitTime).SetEase(Ease.InCubic);
                yield return new WaitForSeconds(waitTime);
                Hit_Obj.transform.DOScale(1f, waitTime).SetEase(Ease.InCubic);
                yield return new WaitForSeconds(waitTime);
            }
        }

        /// <summary>
        /// Counts the label from CurrentGold to CurrentGold + gold over 1 s using doubles.
        /// CurrentGold changes only on completion, so a count started before then begins from the
        /// old base.
        /// </summary>
        private void TweenScore(long gold)
        {
            Score_bg_Obj.SetActive(true);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                // The coin sound plays only for the local player.
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in", 1f);
            }
            double baseScore = CurrentGold;
            long finalGold = CurrentGold + gold;

            DOTween.To(() =>
            {
                return baseScore;
            }, (value) =>
            {
                score_Label.text = GoldHelper.ToCommasNumber((long)value);
            }, (double)finalGold, 1).SetEase(Ease.InCubic).onComplete = () =>
            {
                CurrentGold = finalGold;
                CoroutineManager.StartCoroutine(PlayScoreScale());
            };
        }

        private IEnumerator PlayScoreScale()
        {
            score_Label.transform.DOScale(Vector3.one * 1.28f, 2f / 60);
            yield return new WaitForSeconds(2f / 60);
            score_Label.transform.DOScale(Vector3.one, 6f / 60);
        }

        /// <summary>
        /// Each id is a FishHwConfig key; its value is Pb1B1 times rate, truncated to long. For
        /// example, rate 5 with Pb1B1 200 gives 1000.
        /// </summary>
        public List<long> GetScoreFromFish(IList<int> fishs)
        {
            List<long> list = new List<long>();
            for (int i = 0; i < fishs.Count; i++)
            {
                FishHwConfig fishconfig = (configComponent.Get(typeof(FishHwConfig), fishs[i]) as FishHwConfig);
                list.Add((long)(fishDie_Info.Pb1B1 * (fishconfig.rate)));
            }
            return list;
        }

        /// <summary>
        /// A miss ends the round: a shake, a rise and fade, then the no-awake banner, whose main
        /// fade triggers the payout.
        /// </summary>
        public void Miss()
        {
            miss_Sprite.gameObject.SetActive(true);
            CoroutineManager.StartCoroutine(PlayMiss());
        }

        /// <summary>
        /// Hides the lights and stops the first loop; StopLight_2 does the same for the power loop.
        /// </summary>
        public void StopLight_1()
        {
            isNormal = false;
            Light_Obj.SetActive(false);
            CoroutineManager.StopCoroutine(coroutine_Light_1);
        }

        public void StopLight_2()
        {
            isPower = false;
            Light_Obj.SetActive(false);
            CoroutineManager.StopCoroutine(coroutine_Light_2);
        }

        /// <summary>
        /// Fades in over 0.1667 s, then shakes three times out to x 55 and back at 0.5 s each.
        /// After a 0.1 s pause it rises to y 114 while fading out over 0.3 s.
        /// </summary>
        private IEnumerator PlayMiss()
        {
            DOTween.To(() =>
            {
                return 0f;
            }, value =>
            {
                miss_Sprite.alpha = value;
            }, 1f, 0.1667f);

            for (int i = 0; i < 3; i++)
            {
                miss_Sprite.transform.DOLocalMove(Vector3.right * 55f, 14f / 60);
                yield return new WaitForSeconds(16f / 60);
                miss_Sprite.transform.DOLocalMove(Vector3.zero, 14f / 60);
                yield return new WaitForSeconds(14f / 60);
            }
            yield return new WaitForSeconds(0.1f);
            miss_Sprite.transform.DOLocalMoveY(114f, 3f / 10);

            DOTween.To(() =>
            {
                return 1f;
            }, value =>
            {
                miss_Sprite.alpha = value;
            }, 0f, 3f / 10);
            yield return new WaitForSeconds(0.3f);
            CoroutineManager.StartCoroutine(PlayNo_Awake());
        }

        /// <summary>
        /// The banner pops from scale 0 over 0.5 s and holds 2.5 s; then the main fade starts, and
        /// its finish ends the round.
        /// </summary>
        private IEnumerator PlayNo_Awake()
        {
            No_Awake_Obj.transform.localScale = Vector3.zero;
            No_Awake_Obj.SetActive(true);
            No_Awake_Obj.transform.DOScale(Vector3.one, 0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_youwin",1f);

            yield return new WaitForSeconds(2.5f);

            main_Score_tweenAlpha.PlayForward();
        }

        /// <summary>
        /// Credits SumGold to the player. Only the local player acknowledges the award and regains
        /// firing and events. The boss block is cleared, and the fire effect turns off unless the
        /// player is still blocked. Music restarts, and a big-win ratio of SumGold / Pb1B1 shows an
        /// evaluation for the local player before Reset hides everything.
        /// </summary>
        private void OnMainTweenAlphaFinished()
        {
            player.AddScore(fishDie_Info.SumGold);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                FishHelper.RequestAckAward(fishDie_Info.AwardNoticeId);
            }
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

            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            if (!player.InfoInGameUser.IsOtherPlayer && FishHelper.GetIsBigWin_Hw(EDie_FishType.Zombie, fishDie_Info.SumGold / fishDie_Info.Pb1B1))
            {
                Game.EventSystem.Run("Show_GoodEvaluate");
            }
            Reset();
        }

        /// <summary>
        /// The intro animation leads into power music, a background zoom and the power lights.
        /// </summary>
        public void RockOn()
        {
            CoroutineManager.StartCoroutine(PlayRockOn());
        }

        private IEnumerator PlayRockOn()
        {
            RockOn_Obj.gameObject.SetActive(true);
            RockOn_Obj.transform.localScale = Vector3.one;

            rock_Sprite.alpha = 0;
            rock_Sprite.transform.localScale = Vector3.one * 1.34f;
            rock_bg_Sprite.transform.localScale = Vector3.one * 0.35f;
            // The 1.9667 s wait covers the animation started by "tri".
            rockOn_animator.SetTrigger("tri");

            yield return new WaitForSeconds(1.9667f);

            RockOn_Obj.SetActive(false);
            MusicSoundComponent.Instance.PlayMusic("bg_st_power_fight");
            PlayBgBig();
            PlayPowerLight();
        }

        /// <summary>
        /// Scales the background from 1 to 1.45 over 0.333 s; PlayAwake scales it back to 1.
        /// </summary>
        private void PlayBgBig()
        {
            DOTween.To(() =>
            {
                return 1f;
            }, value =>
            {
                Game.Scene.GetComponent<FishBgComponent>().ShakeScale(value);
            }, 1.45f, 0.333f).SetEase(Ease.InCubic);
        }

        /// <summary>
        /// Fades out the hit counter and starts the awake ending.
        /// </summary>
        public void HitDisable()
        {
            hit_tweenAlpha.PlayForward();
            CoroutineManager.StartCoroutine(PlayAwake());
        }

        /// <summary>
        /// Music stops after 0.5 s. At 2.6 s the banner scales in with its sound, then the big-win
        /// label rises from y 40 to 110. The background shrinks back, and 2 s later the main fade
        /// ends the round.
        /// </summary>
        private IEnumerator PlayAwake()
        {
            yield return new WaitForSeconds(0.5f);
            MusicSoundComponent.Instance.StopMusic();
            yield return new WaitForSeconds(2.1f);

            Awake_Obj.transform.localScale = Vector3.zero;
            Awake_Obj.SetActive(true);
            Awake_Obj.transform.DOScale(Vector3.one, 0.5f).SetEase(Ease.InCubic);
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_powerup_win",1f);
            yield return new WaitForSeconds(0.5f);

            Awake_BigWin_Obj.transform.localPosition = new Vector3(0, 40, 0);
            Awake_BigWin_Obj.SetActive(true);
            Awake_BigWin_Obj.transform.DOLocalMoveY(110, 0.3f).SetEase(Ease.InCubic);
            yield return new WaitForSeconds(0.3f);
            DOTween.To(() =>
            {
                return 1.45f;
            }, value =>
            {
                Game.Scene.GetComponent<FishBgComponent>().ShakeScale(value);
            }, 1f, 0.333f).SetEase(Ease.InCubic);
            yield return new WaitForSeconds(2f);
            main_Score_tweenAlpha.PlayForward();
        }

        /// <summary>
        /// Acts only when the leaving seat matches this round's seat. A visible overlay is reset
        /// after the zombie is notified. A hidden one only notifies and restores music when
        /// zombieFishComponent is set, and that field keeps its value from the last Init.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if (this.pos == pos)
            {
                if (GameObject.activeSelf)
                {
                    if (this.zombieFishComponent != null)
                    {
                        zombieFishComponent.OtherPlayLeave();
                    }
                    Reset();
                    Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                }
                else
                {
                    if (this.zombieFishComponent != null)
                    {
                        zombieFishComponent.OtherPlayLeave();
                        Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                    }
                }
            }

        }
    }
}
