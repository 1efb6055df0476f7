/*
 * Shows the award panel for a dragon kill: a prize box with a running gold count, an optional
 * smash counter, and "crazy" and "flyAway" banners. Awake instantiates the first
 * ui_ingame_dragon_award prefab found in the prize bundles and caches its children. A coroutine
 * reads the four seat anchors one frame later and then hides the panel. Each Play call spawns
 * coins toward the prize and ticks the score, bumping the smash count when isAwake is set.
 * PlayOver or PlayDragonFlyAway then shows the total and either flies the prize to the seat anchor
 * and hands off to the big-win screen or PlayBossZhuanPan, or, when playerIsHaveLevel is true,
 * restores the cannon at once. Reset clears the counters and hides everything for the next kill.
 */
using ETModel;
using System;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    [ObjectSystem]
    public class InGameDragonAwardComponentAwakeSystem : AwakeSystem<InGameDragonAwardComponent>
    {
        public override void Awake(InGameDragonAwardComponent self)
        {
            self.Awake();
        }
    }
    public class InGameDragonAwardComponent : Component
    {
        /// <summary>
        /// Maps each seat to the localPosition of its anchor child. SetTarget fills it one frame
        /// after Awake, so GetTarget called before then finds no entries.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerPrizeTarget { get; private set; }
        public Transform ScorePool { get; set; }
        public CoroutineManager CoroutineManager { get; private set; }

        private Transform trans;
        private GameObject prize;
        private GameObject smash;
        private EPlayerPosition pos;

        /// <summary>
        /// Final total shown by Over. PlayOver or PlayDragonFlyAway sets it, and it is divided by
        /// pb for the big-win check.
        /// </summary>
        private long sumGold;

        private long AwardNoticeId;
        private long KillPlayerId;

        private UILabel score_label_gold;
        private Spine.Unity.SkeletonAnimation spine_anim;
        private UILabel smash_label;

        private FishPrefabManagerComponent fishPrefabManager;
        private GameConfigComponent configComponent;
        private Player player;
        /// <summary>
        /// Counts the Play calls made with isAwake since the last Reset; PlaySmash shows it on the
        /// smash label.
        /// </summary>
        private int times;
        /// <summary>
        /// Running sum across every PlayScore call until Reset zeroes it, so consecutive kill
        /// batches add to the same displayed number.
        /// </summary>
        private long currentGold;
        private GameObject crazy_Obj;
        private GameObject flyAwake_Obj;
        private bool isAwake;
        private int pb;
        private EScoreType ScoreType;
        private UILabel score_label;
        /// <summary>
        /// Cached callback handed to the big-win screen; it forwards that screen's total to
        /// _PlayOver.
        /// </summary>
        private System.Action<long> action;
        private XiFangLongFishComponent xiFangLongFish;

        /// <summary>
        /// Set by SetXiFangLong so that only the next Play starts the spine intro "animation6".
        /// </summary>
        private bool isFirst;
        public void Awake()
        {
            #region 获取基础变量
            // Bundles are tried in list order and the first one holding the asset wins; if none
            // holds it, nothing is instantiated here.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                UnityEngine.Object load_GameObj;
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "ui_ingame_dragon_award", out load_GameObj))
                {

                    GameObject = (GameObject)GameObject.Instantiate(load_GameObj);
                    break;
                }
            }


            GameObject.AddComponent<ComponentView>().Component = this;

            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            trans = GameObject.transform;
            ScorePool = trans.Find("coin_pool");
            prize = trans.Find("prize").gameObject;
            spine_anim = prize.transform.Find("spine_anim").GetComponent<Spine.Unity.SkeletonAnimation>();
            score_label_gold = prize.transform.Find("coin_count").GetComponent<UILabel>();
            smash = trans.Find("smash").gameObject;
            smash_label = smash.transform.Find("count").GetComponent<UILabel>();
            PlayerPrizeTarget = new Dictionary<EPlayerPosition, Vector3>();
            crazy_Obj = trans.Find("crazy").gameObject;
            flyAwake_Obj = trans.Find("flyAway").gameObject;
            #endregion

            action = (totalgold) =>
            {
                _PlayOver(totalgold);
            };
            // Anchor positions are read a frame later by SetTarget, which also hides the panel.
            CoroutineManager.StartCoroutine(SetTarget());
            // The stacking order from bottom to top is spine, panel, coin pool, smash, so the
            // smash counter draws over everything else.
            spine_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI_High;
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI_High + 1;
            ScorePool.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI_High + 2;
            smash.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI_High + 3;
        }

        public System.Collections.IEnumerator SetTarget()
        {
            // Until this frame has passed, the panel stays active and PlayerPrizeTarget stays
            // empty.
            yield return null;
            PlayerPrizeTarget[EPlayerPosition.left_bottom] = trans.transform.Find("left_bottom").localPosition;
            PlayerPrizeTarget[EPlayerPosition.left_up] = trans.transform.Find("left_up").localPosition;
            PlayerPrizeTarget[EPlayerPosition.right_bottom] = trans.transform.Find("right_bottom").localPosition;
            PlayerPrizeTarget[EPlayerPosition.right_up] = trans.transform.Find("right_up").localPosition;
            GameObject.SetActive(false);
        }

        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            // Reacts only when the leaving seat is the one this award is showing for.
            if (this.pos == pos)
            {
                // While the panel is showing, the score loop sound is stopped, the panel is reset
                // and the background music restarts; either way the linked XiFangLongFishComponent
                // is told.
                if (this.GameObject.activeSelf)
                {
                    if (xiFangLongFish != null)
                    {
                        xiFangLongFish.OtherPlayLeave();
                    }
                    MusicSoundComponent.Instance.StopCanStopSound("sound_addScore_contine");
                    Reset();
                    Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                }
                else
                {
                    if (xiFangLongFish != null)
                    {
                        xiFangLongFish.OtherPlayLeave();
                    }
                }
            }
        }

        public Vector3 GetTarget(EPlayerPosition pos, bool Invert = true)
        {
            Vector3 target;
            // With inversion, each seat maps to the diagonally opposite anchor, for example
            // left_bottom to right_up. Any value not tested by name, such as right_up, falls
            // through to left_bottom.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert && Invert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    target = PlayerPrizeTarget[EPlayerPosition.right_up];
                }
                else if (pos == EPlayerPosition.right_bottom)
                {
                    target = PlayerPrizeTarget[EPlayerPosition.left_up];
                }
                else if (pos == EPlayerPosition.left_up)
                {
                    target = PlayerPrizeTarget[EPlayerPosition.right_bottom];
                }
                else
                {
                    target = PlayerPrizeTarget[EPlayerPosition.left_bottom];
                }
            }
            else
            {
                target = PlayerPrizeTarget[pos];
            }
            return target;
        }

        /// <summary>
        /// 相同位置的播放
        /// </summary>
        public void SetXiFangLong(XiFangLongFishComponent xiFangLongFish)
        {
            this.xiFangLongFish = xiFangLongFish;
            this.isFirst = true;
        }
        public void Play(EPlayerPosition pos, IList<int> fishs, bool isAwake, int index, long AwardNoticeId, long KillPlayerId, int pb)
        {
            // Kill data is stored for use by the later PlayOver and the award hand-off.
            this.isAwake = isAwake;
            this.AwardNoticeId = AwardNoticeId;
            this.KillPlayerId = KillPlayerId;
            this.pb = pb;
            // times counts up only on isAwake plays, and the smash counter is shown only then.
            if (isAwake)
                times++;
            smash.SetActive(isAwake);

            this.pos = pos;
            // The score always uses the gold label and gold score type here.
            this.ScoreType = EScoreType.gold;
            score_label_gold.gameObject.SetActive(true);
            this.score_label = score_label_gold;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            // The prize starts at the same spot Reset returns it to, but at full scale instead of
            // zero.
            prize.transform.localPosition = new Vector3(0, -230, 0);
            prize.transform.localScale = Vector3.one;
            prize.gameObject.SetActive(true);
            smash.transform.localScale = Vector3.one;
            score_label.transform.localScale = Vector3.one;
            this.GameObject.SetActive(true);

            if (this.isFirst)
            {
                spine_anim.Initialize(true);
                this.spine_anim.AnimationState.SetAnimation(0, "animation6", false);
                this.isFirst = false;
            }



            // Runs after the panel is active, because coroutines cannot start on an inactive
            // GameObject.
            BeginPlay(fishs, index);

        }


        /// <summary>
        /// Each config id yields pb * rate; for example, pb 10 and rate 30 give 300. The list keeps
        /// the order of the fishs argument.
        /// </summary>
        public List<long> GetScoreFromFish(IList<int> fishs)
        {
            List<long> list = new List<long>();
            for (int i = 0; i < fishs.Count; i++)
            {
                var config = configComponent.Get(typeof(FishCoinConfig), fishs[i]) as FishCoinConfig;
                list.Add(pb * config.rate);
            }

            return list;
        }

        public void BeginPlay(IList<int> fishs, int index)
        {
            // Coins spawn at once, while the smash and score animations run as coroutines on the
            // shared CoroutineManager, so Reset's StopAllCoroutines halts them.
            CreateCoinAndScore(fishs, index);
            if (isAwake)
                CoroutineManager.StartCoroutine(PlaySmash(times));

            CoroutineManager.StartCoroutine(PlayScore(fishs));
        }

        public void PlayOver(long sumGold, bool playerIsHaveLevel = false)
        {
            this.sumGold = sumGold;

            CoroutineManager.StartCoroutine(Over(playerIsHaveLevel));
        }

        public void PlayEnterAwake()
        {
            crazy_Obj.SetActive(true);
            CoroutineManager.StartCoroutine(DelayHideAwake());
        }

        private System.Collections.IEnumerator DelayHideAwake()
        {
            // Pops to 1.3 in 0.1 s, settles to 1 over 0.3 s, and hides 2.5 s after the start.
            crazy_Obj.transform.DOScale(1.3f, 0.1f);
            yield return new WaitForSeconds(0.1f);
            crazy_Obj.transform.DOScale(1f, 0.3f);
            yield return new WaitForSeconds(2.4f);
            crazy_Obj.SetActive(false);
        }

        /// <summary>
        /// The banner and Over run side by side, so the banner hides while Over is still waiting.
        /// </summary>
        public void PlayDragonFlyAway(long sumGold, bool playerIsHaveLevel = false)
        {
            this.sumGold = sumGold;
            flyAwake_Obj.SetActive(true);
            CoroutineManager.StartCoroutine(DelayHideFlyAway());
            CoroutineManager.StartCoroutine(Over(playerIsHaveLevel));
        }

        private System.Collections.IEnumerator DelayHideFlyAway()
        {
            flyAwake_Obj.transform.DOScale(1.3f, 0.1f);
            yield return new WaitForSeconds(0.1f);
            flyAwake_Obj.transform.DOScale(1f, 0.3f);
            yield return new WaitForSeconds(2.4f);
            flyAwake_Obj.SetActive(false);
        }
        public System.Collections.IEnumerator Over(bool playerIsHaveLevel = false)
        {
            // The label jumps to the final total, whatever currentGold reached, and holds it for 2
            // s.
            score_label.text = GoldHelper.ToCommasNumber(sumGold);
            yield return new WaitForSeconds(2f);
            smash.SetActive(false);
            if (!playerIsHaveLevel)
            {
                // GetTarget inverts by default, and the prize moves in local space to match the
                // anchors' localPosition values.
                prize.transform.DOLocalMove(GetTarget(pos), 0.5f)
                    .onComplete = () =>
                    {
                        OnTweenPositionFinished();
                    };
            }
            else
            {
                // Only the local player regains firing and unblocked in-game events. The boss
                // block flag clears for any player, and the fire effect turns off only when the
                // ordinary block flag is clear.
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
                Reset();
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            }
        }
        public void CreateCoinAndScore(IList<int> fishs, int index)
        {
            for (int i = 0; i < fishs.Count; i++)
            {
                FishCoinConfig config = configComponent.Get(typeof(FishCoinConfig), fishs[i]) as FishCoinConfig;
                // Each fish gets its own random start, and the target is the prize's world
                // position at call time.
                var startPos = fishPrefabManager.GetDragonCoinRandomPos(index, isAwake);
                var target = prize.transform.position;
                // The coin amount uses pb * rate, the same value GetScoreFromFish gives the score
                // tick.
                player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(startPos, target, pb * config.rate, config.coinNum, FishHelper.GetCoinType(KillPlayerId), pb, ECoinFromType.SpeacialBrid);
            }
        }

        public System.Collections.IEnumerator PlaySmash(int times)
        {
            // Pops to double size, updates the number halfway through the 0.1 s pop, then settles
            // back over 0.3 s.
            smash.transform.DOScale(2f, 0.1f);
            yield return new WaitForSeconds(0.05f);
            smash_label.text = times.ToString();
            yield return new WaitForSeconds(0.05f);
            smash.transform.DOScale(1f, 0.3f);
        }

        public System.Collections.IEnumerator PlayScore(IList<int> fishs)
        {
            List<long> scoreList = GetScoreFromFish(fishs);
            // The looping tick sound plays until the loop finishes, or until OtherPlayerLeave
            // stops it.
            MusicSoundComponent.Instance.PlayCanStopSound("sound_addScore_contine", 1f);
            for (int i = 0; i < scoreList.Count; i++)
            {
                // The loop index i is passed along with each score.
                Game.Scene.GetComponent<PrizeScoreComponent>().GetDragonScore(ScoreType).Play(scoreList[i], i);
                this.currentGold += scoreList[i];
                score_label.text = GoldHelper.ToCommasNumber(currentGold);
                // Each fish adds 0.1 s, so five fish tick for 0.5 s before the label pops.
                yield return new WaitForSeconds(0.1f);
            }

            score_label.transform.DOScale(2f, 0.1f);
            MusicSoundComponent.Instance.StopCanStopSound("sound_addScore_contine");
            MusicSoundComponent.Instance.PlaySound("sound_lw_addScore_pause", 1f);
            yield return new WaitForSeconds(0.1f);
            score_label.transform.DOScale(1f, 0.3f);
        }

        private void OnTweenPositionFinished()
        {
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                // Big win is judged on the total as a multiple of pb; a pb of zero throws here
                // through long division. Only the local player can branch to the big-win screen.
                if (FishHelper.GetIsBigWin(EDie_FishType.XiFangLong, sumGold / pb))
                {
                    CoroutineManager.StartCoroutine(Finished());
                    return;
                }
            }

            // Other players, and local wins that are not big, shrink the prize and go straight to
            // PlayBossZhuanPan.
            CoroutineManager.StartCoroutine(TweenPositionFinished());

        }
        private void _PlayOver(long totalgold)
        {
            // Runs through action with the total the big-win screen passes back, then restores the
            // cannon state the same way as TweenPositionFinished.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().
                PlayBossZhuanPan(totalgold, EDie_FishType.XiFangLong, AwardNoticeId, KillPlayerId, isAwake);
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
            // The Show_GoodEvaluate event fires only for the local player on a big win.
            if (!player.InfoInGameUser.IsOtherPlayer && FishHelper.GetIsBigWin(EDie_FishType.XiFangLong, totalgold / pb))
            {
                Game.EventSystem.Run("Show_GoodEvaluate");
            }

        }
        private System.Collections.IEnumerator Finished()
        {
            prize.transform.DOScale(1.3f, 0.3f).SetEase(Ease.OutSine);
            yield return new WaitForSeconds(0.3f);
            prize.transform.DOScale(0f, 0.3f).SetEase(Ease.OutSine);
            yield return new WaitForSeconds(0.3f);
            // Reset leaves pos, player, pb, isAwake, AwardNoticeId and KillPlayerId set, which
            // _PlayOver reads when action runs.
            Reset();
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            Game.Scene.GetComponent<FUIFish_BigWinComponent>().Play(sumGold, EDie_FishType.XiFangLong, isAwake, action);

        }
        private System.Collections.IEnumerator TweenPositionFinished()
        {
            prize.transform.DOScale(1.3f, 0.3f).SetEase(Ease.OutSine);
            yield return new WaitForSeconds(0.3f);
            prize.transform.DOScale(0f, 0.3f).SetEase(Ease.OutSine);
            yield return new WaitForSeconds(0.3f);
            // The same hand-off as _PlayOver, but with sumGold and no evaluation event.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().
                PlayBossZhuanPan(sumGold, EDie_FishType.XiFangLong, AwardNoticeId, KillPlayerId, isAwake);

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
            Reset();
        }

        public void Reset()
        {
            // Stops the score, smash, banner and end coroutines that are still running on this
            // panel's host.
            CoroutineManager.StopAllCoroutines();
            // Drops the link set by SetXiFangLong so a later OtherPlayerLeave does not notify it.
            this.xiFangLongFish = null;
            GameObject.SetActive(false);
            // Zero scale keeps the prize invisible until Play restores it to one.
            prize.transform.localScale = Vector3.zero;
            prize.transform.localPosition = new Vector3(0, -230, 0);
            score_label.text = "";
            // Zeroing times and currentGold means the next kill's smash count and running gold
            // start fresh.
            times = 0;
            currentGold = 0L;
            isFirst = false;
            crazy_Obj.SetActive(false);
            flyAwake_Obj.SetActive(false);
            smash.SetActive(false);
        }

    }
}
