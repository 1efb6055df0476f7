/*
 * Plays a boss prize sequence made of several explosion rounds. Awake instantiates the prize
 * prefab, caches its child nodes, and on the next frame records the seat targets and explosion
 * points before hiding itself. StartPlay takes a fish-death message, builds a running gold total
 * for each round, and starts a chain of coroutines on the shared CoroutineManager: orb intro, a
 * left or right fish head, fire, explosion waves, coins and a score count-up for each round, then
 * the score flying to the player's seat. CurrentHit_Index, Scoreindex and CurrentHitGold carry
 * progress between these coroutines, and Reset stops them all. The file also holds an awake system
 * that forwards to InGameBossEffectPoolComponent.Awake.
 */
using DG.Tweening;
using ETModel;
using Spine;
using Spine.Unity;
using System;
using System.Collections;
using System.Collections.Generic;
using tk2dAnimation;
using UnityEngine;

namespace ETHotfix
{
    public class InGameBaWangLongComponent : Component
    {
        /// <summary>
        /// Local positions of the four seat marker nodes, keyed by seat; empty until SetTarget has
        /// run one frame after Awake.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerPrizeTarget { get; private set; }
        private TweenPosition score_tweenPosition;

        /// <summary>
        /// Seat that this sequence pays out to; OtherPlayerLeave compares against it and PlayOver
        /// looks up the player by it.
        /// </summary>
        private EPlayerPosition pos;
        /// <summary>
        /// Final score passed into StartPlay; it replaces the computed total on the label after the
        /// last round and is what gets awarded.
        /// </summary>
        private long sumGold;
        private long AwardNoticeId;
        private long KillPlayerId;

        private Player player;

        private FishPrefabManagerComponent fishPrefabManager;


        private tk2dSpriteAnimator orb_show_Animator;//开场序列帧动画播放器
        private GameObject main;//主体物体
        private Transform trans;
        private tk2dSpriteAnimator orb_Animator;//主界面序列帧动画播放器
        private tk2dSpriteAnimator orb_fire_Animator;//主体物体动画播放器
        private GameObject other_Info;//数量+得分物体
        private UILabel hit_Label;//数量文本
        private UILabel score_Label;//数量得分文本
        private GameObject hit_sprite;
        private Transform crazy;
        private SkeletonAnimation left_fish_spineAnim;//抛出火球动画播放器
        private SkeletonAnimation right_fish_spineAnim;//抛出火球动画播放器
        private SkeletonAnimation spine_fire;//主界面火球动画播放器
        private Transform hit;
        private Transform orb;
        private Transform score_bg;
        public Transform boom_Pool { get; set; }//炸弹池子
        /// <summary>
        /// Zero-based index of the round now playing; it goes up by one in PlayOnceOver about 4.4 s
        /// after each round's result panel appears.
        /// </summary>
        private int CurrentHit_Index;
        /// <summary>
        /// Index of the last round, set to the round count minus one, so a single-round message
        /// gives 0.
        /// </summary>
        private int Hits_Count;
        private M2C_FishDie info;
        private IList<int> current_Die_Fishs;//龙外每次爆炸打死的鱼集合
        private GameConfigComponent configComponent;
        /// <summary>
        /// Running totals, not per-round sums: entry i is the gold of rounds 0 through i together.
        /// </summary>
        private List<long> Hit_Gold_List;//每个龙外爆炸后总加钱奖励集合
        private long CurrentHitGold;//每次点数加分时出发点
        private int pb;//子弹数量
        private List<Vector3> Up_Points;//上方炸弹坐标点
        private List<Vector3> Down_Points;//下方炸弹坐标点
        private List<Vector3> Center_Points;//中间炸弹坐标点
        /// <summary>
        /// Cached callback handed to the big-win UI so that PlayOver runs once that UI finishes.
        /// </summary>
        private System.Action<long> action;
        public CoroutineManager CoroutineManager { get; private set; }

        public void Awake()
        {
            // Bundles are tried in list order; the first one holding the asset is instantiated and
            // the rest are skipped.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                UnityEngine.Object go;
                bool isOk = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "ui_ingame_BaWangLong", out go);
                if (isOk)
                {
                    GameObject = (GameObject)UnityEngine.Object.Instantiate(go);
                    break;
                }
            }
            GameObject.AddComponent<ETModel.ComponentView>().Component = this;
            this.configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            this.CoroutineManager = GameObject.AddComponent<ETModel.CoroutineManager>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            this.trans = this.GameObject.transform;
            this.orb_show_Animator = this.trans.Find("orb_show").GetComponent<tk2dSpriteAnimator>();
            this.main = this.trans.Find("main").gameObject;
            this.orb_Animator = this.main.transform.Find("orb/orb_center").GetComponent<tk2dSpriteAnimator>();
            this.orb_fire_Animator = this.main.transform.Find("orb/orb_fire").GetComponent<tk2dSpriteAnimator>();
            this.other_Info = this.main.transform.Find("other_Info").gameObject;
            this.hit = this.main.transform.Find("other_Info/hit");
            this.orb = this.main.transform.Find("orb");
            this.crazy = this.hit.transform.Find("crazy");
            this.hit_sprite = hit.transform.Find("hit_sprite").gameObject;
            this.score_bg = other_Info.transform.Find("score_bg");
            this.score_tweenPosition = score_bg.GetComponent<TweenPosition>();
            this.hit_Label = this.other_Info.transform.Find("hit/hit_label").GetComponent<UILabel>();
            this.score_Label = this.other_Info.transform.Find("score_bg/Label").GetComponent<UILabel>();
            this.left_fish_spineAnim = this.trans.Find("fish/left_fish").GetComponent<SkeletonAnimation>();
            this.right_fish_spineAnim = this.trans.Find("fish/right_fish").GetComponent<SkeletonAnimation>();
            this.spine_fire = this.main.transform.Find("spine_fire").GetComponent<SkeletonAnimation>();
            this.boom_Pool = this.trans.Find("boom_pool");
            this.current_Die_Fishs = new List<int>();
            this.Hit_Gold_List = new List<long>();
            // Initialize(false) is called here so that AnimationState exists before the event
            // handlers below are attached.
            this.left_fish_spineAnim.Initialize(false);
            this.right_fish_spineAnim.Initialize(false);
            this.left_fish_spineAnim.AnimationState.Event += this.OnHeadStateEvent;
            this.right_fish_spineAnim.AnimationState.Event += this.OnHeadStateEvent;
            // Hides every part that a round turns on, so the first StartPlay begins from a clean
            // layout.
            this.Reset();
            // The intro animation hides its own node when it completes; StartPlay turns it back on
            // each time.
            this.orb_show_Animator.AnimationCompleted = delegate
            {
                this.orb_show_Animator.gameObject.SetActive(false);
            };
            Up_Points = new List<Vector3>();
            Down_Points = new List<Vector3>();
            Center_Points = new List<Vector3>();
            this.action = (System.Action<long>)((totalgold) =>
            {
                PlayOver(totalgold);
            });
            score_tweenPosition.AddOnFinished(OnTweenPositionFinished);
            this.PlayerPrizeTarget = new Dictionary<EPlayerPosition, Vector3>();
            // The marker positions are read one frame later by this coroutine; GetTarget and
            // CalcPos depend on them, so StartPlay must come after that frame.
            CoroutineManager.StartCoroutine(SetTarget());
            SetDepth();
        }
        /// <summary>
        /// 设置特效物体显示
        /// </summary>
        private void SetDepth()
        {
            // Spine fire is lowest, the fish heads are at +2, the intro and fire layer at +3, and
            // the orb centre is on top at +4, all relative to BossUI.
            this.spine_fire.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI;
            this.left_fish_spineAnim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 2;
            this.right_fish_spineAnim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 2;
            this.orb_show_Animator.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 3;
            this.orb_Animator.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 4;
            this.orb_fire_Animator.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 3;
            this.trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI_High;
        }
        /// <summary>
        /// 洲的移动位置
        /// </summary>
        public IEnumerator SetTarget()
        {
            // Waits one frame before reading the marker nodes; the object is switched off only
            // after all points are stored.
            yield return null;
            this.PlayerPrizeTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").localPosition;
            this.PlayerPrizeTarget[EPlayerPosition.left_up] = trans.Find("left_up").localPosition;
            this.PlayerPrizeTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").localPosition;
            this.PlayerPrizeTarget[EPlayerPosition.right_up] = trans.Find("right_up").localPosition;
            // Up_Points and Down_Points each get four points and Center_Points gets two. CalcPos
            // picks a random center index 0 or 1, so it needs exactly these two.
            Up_Points.Add(trans.Find("Up_Points/point_1").transform.localPosition);
            Up_Points.Add(trans.Find("Up_Points/point_2").transform.localPosition);
            Up_Points.Add(trans.Find("Up_Points/point_3").transform.localPosition);
            Up_Points.Add(trans.Find("Up_Points/point_4").transform.localPosition);
            Down_Points.Add(trans.Find("Down_Points/point_1").transform.localPosition);
            Down_Points.Add(trans.Find("Down_Points/point_2").transform.localPosition);
            Down_Points.Add(trans.Find("Down_Points/point_3").transform.localPosition);
            Down_Points.Add(trans.Find("Down_Points/point_4").transform.localPosition);
            Center_Points.Add(trans.Find("Center/point_1").transform.localPosition);
            Center_Points.Add(trans.Find("Center/point_2").transform.localPosition);
            GameObject.SetActive(false);
        }
        /// <summary>
        /// spine动画结点回调
        /// </summary>
        public void OnHeadStateEvent(TrackEntry track, Spine.Event _event)
        {
            // Only keyframe events from the "head" animation react; the same handler serves both
            // fish.
            if (track.Animation.Name == "head")
            {
                if (_event.Data.Name == "event_shake")
                {
                    MusicSoundComponent.Instance.PlaySound("sound_boss_boom", 1);
                    Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit, 0.8f);
                }
                // Matching uses substrings of the event's string payload, so one event can trigger
                // both the roar and the bite sound.
                if (_event.String.Contains("Trex_Roar"))
                {
                    MusicSoundComponent.Instance.PlaySound("sound_bwl_roar", 1f);
                }
                if (_event.String.Contains("Trex_Bite"))
                {
                    MusicSoundComponent.Instance.PlaySound("sound_bwl_bite", 1f);
                }
            }
        }

        /// <summary>
        /// 玩家离开 //非本地玩家断线
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            //当前大奖跟随这个位置，就重置到开始
            if (this.pos == pos && this.GameObject.activeSelf)
            {
                this.GameObject.SetActive(false);
                this.Reset();
                MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
            }
        }
        /// <summary>
        /// 重置
        /// </summary>
        private void Reset()
        {
            // Stops every pending round, tween-trigger and finish coroutine started through this
            // manager, including ones queued for later rounds.
            this.CoroutineManager.StopAllCoroutines();
            this.main.SetActive(false);
            this.main.transform.localScale = Vector3.one;
            other_Info.SetActive(false);
            hit.gameObject.SetActive(false);
            score_bg.gameObject.SetActive(false);
            left_fish_spineAnim.gameObject.SetActive(false);
            right_fish_spineAnim.gameObject.SetActive(false);
            // The score label starts from "0" because the count-up tween in TweenScore begins at
            // CurrentHitGold, which StartPlay resets to 0.
            this.score_Label.text = "0";
            this.hit_Label.text = "";
        }
        /// <summary>
        /// 开始播放
        /// </summary>
        public void StartPlay(long finalscore, EPlayerPosition pos, long AwardNoticeId, long KillPlayerId, M2C_FishDie info, int pb)
        {
            // Round index, score index and count-up base all go back to zero so a new message
            // replays from round 0.
            CurrentHitGold = 0;
            CurrentHit_Index = 0;
            Scoreindex = 0;
            // For example, three entries in WildFishes give Hits_Count 2, so PlayOnceOver plays
            // rounds 0, 1 and 2 and then calls Finished.
            Hits_Count = info.Dragon.WildFishes.count - 1;
            this.pb = pb;
            this.info = info;
            this.pos = pos;
            this.sumGold = finalscore;
            this.AwardNoticeId = AwardNoticeId;
            this.KillPlayerId = KillPlayerId;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            // Needs pb and info already stored, since every fish's value is pb times its
            // configured rate.
            CalculateGold();
            // The score panel starts below the centre; Finished later plays its position tween
            // toward the seat target set here.
            score_bg.localPosition = new Vector3(0, -140, 0);
            score_tweenPosition.ResetToBeginning();
            score_tweenPosition.to = GetTarget(pos);
            this.GameObject.SetActive(true);
            orb_show_Animator.gameObject.SetActive(true);
            orb_show_Animator.PlayFromFrame(0);
            CoroutineManager.StartCoroutine(PlayOrb());
        }
        /// <summary>
        /// 根据玩家的位置获取大奖点的位置
        /// </summary>
        public Vector3 GetTarget(EPlayerPosition pos)
        {
            Vector3 target;
            // When the view is inverted, each seat maps to the diagonally opposite marker. For
            // example, left_bottom uses the right_up position and left_up uses right_bottom.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    target = this.PlayerPrizeTarget[EPlayerPosition.right_up];
                }
                else if (pos == EPlayerPosition.right_bottom)
                {
                    target = this.PlayerPrizeTarget[EPlayerPosition.left_up];
                }
                else if (pos == EPlayerPosition.left_up)
                {
                    target = this.PlayerPrizeTarget[EPlayerPosition.right_bottom];
                }
                else
                {
                    target = this.PlayerPrizeTarget[EPlayerPosition.left_bottom];
                }
            }
            else
            {
                target = PlayerPrizeTarget[pos];
            }
            return target;
        }

        /// <summary>
        /// 计算每一次爆炸总钱
        /// </summary>
        private void CalculateGold()
        {
            // A fresh list is made per call, so totals from an earlier sequence do not carry over.
            Hit_Gold_List = new List<long>();
            long totalgold = 0;//总金币计数
            // Example with pb 10: round 0 kills fish with rates 2 and 3 and round 1 kills one fish
            // with rate 5. The rounds give 50 and 50, and the list becomes [50, 100].
            for (int i = 0; i < this.info.Dragon.WildFishes.count; i++)
            {
                long roundgold = 0;//当次爆炸所有鱼总钱
                for (int j = 0; j < this.info.Dragon.WildFishes[i].Fishes.count; j++)
                {
                    FishCoinConfig fishCoinInfo = this.configComponent.Get(typeof(FishCoinConfig), this.info.Dragon.WildFishes[i].Fishes[j]) as FishCoinConfig;

                    // Both operands are cast to long before multiplying so that large bets times
                    // rates don't overflow int.
                    roundgold += ((long)pb * (long)fishCoinInfo.rate);
                }
                totalgold += roundgold;
                Hit_Gold_List.Add(totalgold);
            }
        }

        /// <summary>
        /// 播放动画和得分
        /// </summary>
        private IEnumerator PlayOrb()
        {
            MusicSoundComponent.Instance.PlaySound("sound_orb", 1f);
            // The intro animation runs first; the orb grows from zero to full size over 1 s and
            // the first round starts 3 s after that.
            yield return new WaitForSeconds(1.5f);//处理显示延迟时间
            this.main.SetActive(true);
            orb.gameObject.SetActive(true);
            orb.transform.localScale = Vector3.zero;
            orb.transform.DOScale(1, 1f);
            orb_Animator.PlayFromFrame(0);
            orb_fire_Animator.PlayFromFrame(0);
            yield return new WaitForSeconds(3f);//处理光球动画延迟时间
            Play();
        }
        /// <summary>
        /// 播放鱼
        /// </summary>
        private void Play()
        {
            // Even rounds use the left fish and odd rounds use the right fish, so the heads
            // alternate 0 left, 1 right, 2 left and so on.
            if (CurrentHit_Index % 2 == 0)
            {
                PlayLeft_Fish();
            }
            else
            {
                PlayRight_Fish();
            }
            // Timing of one round, measured from this call: fire at 1.4 s, result panel at 2.3 s,
            // explosions from 2.5 s, coins at 4.3 s, next round at 6.9 s, and a later round's
            // count-up at 7.2 s.
            CoroutineManager.StartCoroutine(StartPlayFire());

        }
        /// <summary>
        /// 播放第一条鱼
        /// </summary>
        private void PlayLeft_Fish()
        {
            this.left_fish_spineAnim.gameObject.SetActive(true);
            // Re-initializing the skeleton restarts the head animation from its setup pose each
            // time the fish is reused.
            this.left_fish_spineAnim.Initialize(false);
            this.left_fish_spineAnim.AnimationState.SetAnimation(0, "head", false);
        }
        /// <summary>
        /// 播放第二条鱼
        /// </summary>
        private void PlayRight_Fish()
        {
            this.right_fish_spineAnim.gameObject.SetActive(true);
            this.right_fish_spineAnim.Initialize(false);
            this.right_fish_spineAnim.AnimationState.SetAnimation(0, "head", false);
        }

        private IEnumerator _Fire_Finished()
        {
            // The index is captured now because PlayOnceOver advances CurrentHit_Index at 6.9 s,
            // before the wait below ends at 7.2 s.
            int hitIndex = CurrentHit_Index;
            // Spawns coins for the fish of the round still current at this moment (4.3 s into it).
            CreateCoinAndScore();
            yield return new WaitForSeconds(2.9f);
            // Round 0 is counted earlier, in PlayTweener. This call covers rounds with index above
            // 0.
            if (hitIndex > 0)
            {
                TweenScore(hitIndex);
            }
            yield return new WaitForSeconds(0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_lw_jb_shou", 1f);
        }
        private void PlayFire()
        {
            this.spine_fire.gameObject.SetActive(true);
            // Plays the "once" fire animation without looping; explosions and the result panel are
            // timed from this call.
            spine_fire.state.SetAnimation(0, "once", false);
            CoroutineManager.StartCoroutine(CreateBoom());
            CoroutineManager.StartCoroutine(PlayTweener());
        }
        /// <summary>
        /// 播放爆炸结算动画
        /// </summary>
        private IEnumerator PlayTweener()
        {
            yield return new WaitForSeconds(0.9f);
            other_Info.SetActive(true);
            CoroutineManager.StartCoroutine(PlayHit_Tween());
            CoroutineManager.StartCoroutine(PlayOrb_Tween());
            yield return new WaitForSeconds(0.2f);
            // Only round 0 counts up here, 2.5 s into the round and before its coins appear; later
            // rounds count up in _Fire_Finished.
            if (CurrentHit_Index == 0)
            {
                TweenScore(CurrentHit_Index);
            }
            // Started before the 1.8 s wait, so the next-round or finish timer runs from 2.5 s
            // into the round.
            CoroutineManager.StartCoroutine(PlayOnceOver());
            yield return new WaitForSeconds(1.8f);
            // At 4.3 s into the round this spawns coins and schedules the count-up for rounds
            // after 0.
            CoroutineManager.StartCoroutine(_Fire_Finished());
        }
        private int Scoreindex;
        private bool isUp;



        //播放跳到的到数字效果
        private void TweenScore(int currentIndex)
        {
            // Round 0 reads entry 0. Every later call moves Scoreindex one step, so the count-ups
            // walk Hit_Gold_List in order whatever index is passed.
            if (currentIndex != 0)
            {
                this.Scoreindex++;
            }
            MusicSoundComponent.Instance.PlayCanStopSound("sound_fish_bigwin_addScore", 1f);
            // The tween counts from the previous running total to this round's total. With [50,
            // 100], round 1 counts from 50 to 100 over 2.4 s.
            double baseScore = CurrentHitGold;
            this.CurrentHitGold = Hit_Gold_List[Scoreindex];
            DOTween.To(() =>
            {
                return baseScore;
            }, (value) =>
            {
                score_Label.text = GoldHelper.ToCommasNumber((long)value);

            }, (double)Hit_Gold_List[Scoreindex], 2.4f).SetEase(Ease.Linear).onComplete = () =>
            {
                MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
                // After the last round's count-up the label shows sumGold instead of the computed
                // total.
                if (Scoreindex == Hits_Count)
                {
                    score_Label.text = GoldHelper.ToCommasNumber(sumGold);
                }
            };
        }
        /// <summary>
        /// 播放光球放大缩小动画
        /// </summary>
        private IEnumerator PlayOrb_Tween()
        {
            // Punch effect: the orb and score panel jump up in steps to 1.8 and 1.4 times their
            // size within about 0.17 s, then ease back to 1 over 0.8 s.
            score_bg.gameObject.SetActive(true);
            orb.localScale = Vector3.one;
            score_bg.localScale = Vector3.one;
            yield return new WaitForSeconds(0.033f);
            orb.localScale = Vector3.one * 1.1f;
            score_bg.localScale = Vector3.one * 1.05f;
            yield return new WaitForSeconds(0.033f);
            orb.localScale = Vector3.one * 1.4f;
            score_bg.localScale = Vector3.one * 1.15f;
            yield return new WaitForSeconds(0.066f);
            orb.localScale = Vector3.one * 1.8f;
            score_bg.localScale = Vector3.one * 1.4f;
            yield return new WaitForSeconds(0.033f);
            orb.DOScale(1, 0.8f);
            score_bg.DOScale(1, 0.8f);
        }
        /// <summary>
        /// 播放文本和疯狂欢乐晚了文字放大缩小动画
        /// </summary>
        private IEnumerator PlayHit_Tween()
        {
            yield return new WaitForSeconds(0.033f);
            hit.localScale = Vector3.one;
            hit.gameObject.SetActive(true);
            // Round 0 hides the counter and its sprite and pulses the crazy text instead; later
            // rounds show the counter.
            hit_Label.gameObject.SetActive(CurrentHit_Index > 0);
            hit_sprite.gameObject.SetActive((CurrentHit_Index > 0));
            if (CurrentHit_Index > 0)
            {
                yield return new WaitForSeconds(0.033f);
                hit.localScale = Vector3.one * 1.7f;
                // The counter is one-based, so round index 1 shows "2".
                this.hit_Label.text = (CurrentHit_Index + 1).ToString();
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
        /// <summary>
        /// 播放单个龙外爆炸结束
        /// </summary>
        private IEnumerator PlayOnceOver()
        {
            // A non-last round waits 4.4 s before the next Play. The last round waits 8.4 s, which
            // covers its count-up that starts at 7.2 s and runs 2.4 s.
            if (CurrentHit_Index < Hits_Count)
            {
                yield return new WaitForSeconds(4.4f);
                CurrentHit_Index++;
                Play();
            }
            else
            {
                yield return new WaitForSeconds(8.4f);
                Finished();
            }
        }
        /// <summary>
        /// 创建采集物
        /// </summary>
        public void CreateCoinAndScore()
        {
            // Reads the kill list for CurrentHit_Index, which the caller must read before
            // PlayOnceOver advances it.
            current_Die_Fishs = info.Dragon.WildFishes[CurrentHit_Index].Fishes;
            for (int i = 0; i < current_Die_Fishs.Count; i++)
            {
                FishCoinConfig fishCoinInfo = this.configComponent.Get(typeof(FishCoinConfig), current_Die_Fishs[i]) as FishCoinConfig;
                Vector3 BornPos = fishPrefabManager.GetRandomCoinPos();
                Vector3 Hits_Count = Vector3.zero;
                // Each fish gets a random spawn point and a value of pb times its rate;
                // Vector3.zero is passed as the second position.
                this.player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(BornPos, Hits_Count, pb * fishCoinInfo.rate, fishCoinInfo.coinNum, FishHelper.GetCoinType(pos), pb, ECoinFromType.CommonBoss);
            }

            MusicSoundComponent.Instance.PlaySound("sound_boss_coin", 1f);
        }
        /// <summary>
        /// 创建爆炸
        /// </summary>
        public IEnumerator CreateBoom()
        {

            yield return new WaitForSeconds(1.1f);
            // The result is 100 to 199, so the first wave uses the up points unless the roll is
            // exactly 100.
            int point = UnityEngine.Random.Range(100, 200);
            isUp = point > 100;
            // Four waves 0.4 s apart, flipping between the up and down point sets after each wave.
            for (int i = 0; i < 4; i++)
            {
                List<Vector3> poss = CalcPos(isUp);
                for (int j = 0; j < poss.Count; j++)
                {
                    var pos = poss[j];
                    Game.Scene.GetComponent<InGameBossEffectPoolComponent>().GetBooom().Play(pos);
                }
                yield return new WaitForSeconds(0.4f);
                isUp = !isUp;
            }
        }

        /// <summary>
        /// 算位置 计算每次播放的爆炸炸弹的位置
        /// </summary>
        private List<Vector3> CalcPos(bool isUp)
        {
            // The roll is 4, 5 or 6. A 4 gives only the four side points, a 5 adds one random
            // centre point, and a 6 adds both, so a wave has 4 to 6 explosions.
            int point = UnityEngine.Random.Range(4, 7);
            // Copies the point lists so the added centre points never change Up_Points or
            // Down_Points.
            List<Vector3> pos = new List<Vector3>();
            if (isUp)
            {
                pos.AddRange(Up_Points);
            }
            else
            {
                pos.AddRange(Down_Points);
            }
            if (point == 6)
            {
                pos.AddRange(Center_Points);
            }
            if (point == 5)
            {
                pos.Add(Center_Points[UnityEngine.Random.Range(0, 2)]);
            }
            return pos;

        }

        private IEnumerator StartPlayFire()
        {
            yield return new WaitForSeconds(1.4f);
            PlayFire();
        }
        /// <summary>
        /// 结束
        /// </summary>
        private void Finished()
        {
            HideCenter();
            // Moves the score panel to the seat target from StartPlay; OnTweenPositionFinished
            // continues the ending when it arrives.
            score_tweenPosition.PlayForward();
        }

        private void HideCenter()
        {
            orb.gameObject.SetActive(false);
            hit.gameObject.SetActive(false);
        }
        private void OnTweenPositionFinished()
        {
            CoroutineManager.StartCoroutine(_Finished());
        }
        private IEnumerator _Finished()
        {
            // The panel swells to 1.3 over 0.3 s and then shrinks to nothing over 0.3 s before the
            // payout.
            score_bg.transform.DOScale(1.3f, 0.3f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.3f);
            score_bg.transform.DOScale(0, 0.3f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.3f);
            // pb must be non-zero here because it divides sumGold. The big-win screen is only for
            // the local player when the check passes, and it calls PlayOver later through action.
            if (!player.InfoInGameUser.IsOtherPlayer && FishHelper.GetIsBigWin(EDie_FishType.BaWangLong, this.sumGold / this.pb))
            {
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                FUIJurassic_BigWinComponent fUIJurassic_BigWinComponent = Game.Scene.GetComponent<FUIJurassic_BigWinComponent>();
                fUIJurassic_BigWinComponent.Play(this.sumGold, action);
            }
            else
            {
                PlayOver(sumGold);
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();

            }
            // Runs as soon as the payout path is chosen, so on the big-win path the layout is
            // cleared while that screen is still showing.
            this.Reset();
        }
        /// <summary>
        /// 闯关结束
        /// </summary>
        private void PlayOver(long totalGold)
        {
            // Starts the award display on the player at the stored seat with the given total and
            // the notice and killer ids from StartPlay.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(totalGold, EDie_FishType.BaWangLong, AwardNoticeId, KillPlayerId, false);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                player.SetFireEnable(true);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(false);
            }
            // Clears the boss block flag for any player. The cannon fire effect is switched off
            // only when the player is not also in the separate block state.
            this.player.InfoInGameUser.isBossGameBlockState = false;
            if (!player.InfoInGameUser.isBlockState)
            {
                Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(false);
            }
        }
    }
    [ETModel.ObjectSystem]
    public class InGameBossEffectPoolComponentAwakeSystem : AwakeSystem<InGameBossEffectPoolComponent>
    {
        /// <summary>
        /// Forwards the framework's awake event to InGameBossEffectPoolComponent.Awake.
        /// </summary>
        public override void Awake(InGameBossEffectPoolComponent self)
        {
            self.Awake();
        }
    }
}
