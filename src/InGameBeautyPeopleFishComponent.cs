/*
 * Plays a multi-stage reward show for a special fish kill: Awake loads and instantiates the
 * prefab, caches its child objects and hides it, and StartPlay later resets it, fills the labels
 * and starts the coroutine chain. Play opens an orb animation and pops a score panel at the
 * killer's corner. When orb_show finishes, Orb_Show_Finished scales in two more orbs, and
 * StartMove moves the group to the world origin and starts PlayFish, which runs one round per
 * entry of Dragon.WildFishes (attack, boom, hit counter, cloned fish deaths, score tween) and then
 * Finished credits SumGold and resets. The coroutines share CurrentHit_Index, Hits_Count,
 * CurrentGold, list and gold, all hosted on one CoroutineManager so Reset can stop the whole
 * chain.
 */
using DG.Tweening;
using ETModel;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Registered as an object system so that awakening an InGameBullComponent calls that
    /// component's own Awake.
    /// </summary>
    [ETModel.ObjectSystem]
    public class InGameBullComponentAwakeSystem : AwakeSystem<InGameBullComponent>
    {
        public override void Awake(InGameBullComponent self)
        {
            self.Awake();
        }
    }
    public class InGameBeautyPeopleFishComponent : Component
    {
        private Transform trans;
        private GameObject Show_Obj;
        private tk2dSpriteAnimator orb_show_animator;
        private tk2dSpriteAnimator orb_mry_animator;
        private tk2dSpriteAnimator orb_quan_animator;
        private GameObject MainScore_Obj;
        private GameObject PaoBei_Obj;
        private GameObject Score_Obj;
        private UILabel PaoBei_Label;
        private UILabel Score_Label;
        private UILabel Score_Self_Label;
        private UILabel Score_Other_Label;
        private GameObject Hit_Obj;
        private UILabel hit_Label;
        private Spine.Unity.SkeletonAnimation boom_animation;
        private GameObject Fish_Obj;
        private List<Spine.Unity.SkeletonAnimation> fish_animation;
        public ETModel.CoroutineManager CoroutineManager { get; private set; }
        private int CurrentHit_Index;
        private int Hits_Count;
        private M2C_FishDie FishDie_Info;
        private Player player;
        private EPlayerPosition pos;
        private GameConfigComponent configComponent;
        private FishComponent fishComponent;
        private List<Fish> list;
        public Dictionary<EPlayerPosition, Vector3> PlayerTarget { get; private set; }
        private long CurrentGold;
        private long gold;

        public void Awake()
        {
            // Tries each candidate bundle name in order; the first one that yields the asset is
            // instantiated and the rest are skipped.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count;i++){
                ETModel.ResourcesComponent resourcesComponent = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>();
                if (resourcesComponent.TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "InGameBeautyPeopleFishComponent", out UnityEngine.Object asset))
                {
                    GameObject = (GameObject)UnityEngine.Object.Instantiate(asset);
                    break;
                }
            }
            // The ComponentView links the scene object back to this component, and every coroutine
            // below runs on this one CoroutineManager so that Reset can stop them all with one
            // call.
            GameObject.AddComponent<ETModel.ComponentView>().Component = this;
            CoroutineManager = GameObject.AddComponent<ETModel.CoroutineManager>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            fishComponent = Game.Scene.GetComponent<FishComponent>();
            trans = GameObject.transform;
            Show_Obj = trans.Find("Show").gameObject;
            orb_show_animator = Show_Obj.transform.Find("orb_show").GetComponent<tk2dSpriteAnimator>();
            orb_mry_animator = Show_Obj.transform.Find("orb_mry").GetComponent<tk2dSpriteAnimator>();
            orb_quan_animator = Show_Obj.transform.Find("orb_quan").GetComponent<tk2dSpriteAnimator>();
            MainScore_Obj = trans.Find("MainScore").gameObject;
            PaoBei_Obj = MainScore_Obj.transform.Find("paobei").gameObject;
            Score_Obj = MainScore_Obj.transform.Find("score").gameObject;
            PaoBei_Label = PaoBei_Obj.transform.Find("pb").GetComponent<UILabel>();
            Score_Self_Label = Score_Obj.transform.Find("score_self").GetComponent<UILabel>();
            Score_Other_Label = Score_Obj.transform.Find("score_other").GetComponent<UILabel>();
            Hit_Obj = Show_Obj.transform.Find("Hit").gameObject;
            hit_Label = Hit_Obj.transform.Find("count").GetComponent<UILabel>();
            boom_animation = trans.Find("Boom").GetComponent<Spine.Unity.SkeletonAnimation>();
            Fish_Obj = trans.Find("Fish").gameObject;
            fish_animation = new List<Spine.Unity.SkeletonAnimation>();
            // Holds one SkeletonAnimation per child of Fish, in child order, so PlayFish can
            // restart them all together.
            for (int i = 0; i < Fish_Obj.transform.childCount; i++)
            {
                fish_animation.Add(Fish_Obj.transform.GetChild(i).GetComponent<Spine.Unity.SkeletonAnimation>());
            }
            PlayerTarget = new Dictionary<EPlayerPosition, Vector3>();

            // The next stage is driven by this completion callback rather than by Play, which
            // never waits for the orb animation to end.
            orb_show_animator.AnimationCompleted = (obj, clip) =>
            {
                Orb_Show_Finished();
            };
            // SetTarget must run after the lookups above, because it reads the corner markers and
            // then deactivates the whole object until StartPlay shows it.
            SetDepth();
            SetTarget();

        }
        /// <summary>
        /// 设置深度
        /// </summary>
        private void SetDepth()
        {
            for (int i = 0; i < fish_animation.Count;i++)
            {
                // Layers the show from back to front on the BossUI base: fish at +6, boom at +7,
                // the NGUI panel at +8, the orbs at +9, with orb_quan on top at +10; the hit panel
                // and the score panel use their own bases.
                fish_animation[i].GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 6;
            }
            boom_animation.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 7;
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI + 8;
            orb_show_animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 9;
            orb_mry_animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 9;
            orb_quan_animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 10;
            Hit_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Hit + 3;
            MainScore_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Boss_ZhuanPan;
        }
        public void SetTarget()
        {
            // Stores the world position of each corner marker; GetTarget looks these up by seat to
            // place the score panel.
            PlayerTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").position;
            PlayerTarget[EPlayerPosition.left_up] = trans.Find("left_up").position;
            PlayerTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").position;
            PlayerTarget[EPlayerPosition.right_up] = trans.Find("right_up").position;
            GameObject.SetActive(false);
        }
        /// <summary>
        /// 获取最终位置点
        /// </summary>
        private Vector3 GetTarget()
        {
            Vector3 target;
            // With an inverted view each seat is mirrored diagonally, e.g. left_bottom lands on
            // the right_up marker; any seat other than the three tested, right_up included, maps
            // to left_bottom.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    target = PlayerTarget[EPlayerPosition.right_up];
                }
                else if (pos == EPlayerPosition.right_bottom)
                {
                    target = PlayerTarget[EPlayerPosition.left_up];
                }
                else if (pos == EPlayerPosition.left_up)
                {
                    target = PlayerTarget[EPlayerPosition.right_bottom];
                }
                else
                {
                    target = PlayerTarget[EPlayerPosition.left_bottom];
                }
            }
            else
            {
                // Without inversion the seat is used directly, so a seat with no stored marker
                // would throw a KeyNotFoundException.
                target = PlayerTarget[pos];
            }
            return target;
        }
        public void Reset()
        {
            // Coroutines are stopped first so that a running round cannot re-show objects after
            // they are hidden below.
            CoroutineManager.StopAllCoroutines();
            MainScore_Obj.SetActive(false);
            PaoBei_Obj.SetActive(false);
            Score_Obj.SetActive(false);
            Show_Obj.SetActive(false);
            Fish_Obj.SetActive(false);
            orb_show_animator.gameObject.SetActive(false);
            orb_mry_animator.gameObject.SetActive(false);
            orb_quan_animator.gameObject.SetActive(false);
            // Restores the colour and alpha that the final round of PlayHit fades to zero, so the
            // next show starts fully visible.
            orb_mry_animator.GetComponent<tk2dBaseSprite>().color = Color.white;
            orb_quan_animator.GetComponent<tk2dBaseSprite>().color = Color.white;
            Hit_Obj.GetComponent<UIPanel>().alpha = 1;
            Hit_Obj.SetActive(false);
            hit_Label.text = "";
            boom_animation.gameObject.SetActive(false);
            CurrentHit_Index = 0;
            CurrentGold = 0;
            // Scale zero lets Play grow the score panel from nothing.
            MainScore_Obj.transform.localScale = Vector3.zero;
            GameObject.SetActive(false);
        }
        /// <summary>
        /// 初始化信息
        /// </summary>
        /// <param name="pos"></param>
        private void InitInfo(Vector3 pos)
        {
            list = new List<Fish>();
            Show_Obj.transform.position = pos;
            PaoBei_Label.text = GoldHelper.ToAbbreviationNumber(FishDie_Info.Pb1B1);
            // Hits_Count is the last valid index into WildFishes, not a count: with 3 entries it
            // is 2 and PlayFish runs rounds 0, 1 and 2.
            Hits_Count = FishDie_Info.Dragon.WildFishes.count - 1;
            // Only the label matching the owner (other player or self) is shown, and Score_Label
            // points at it for TweenScore.
            Score_Label = player.InfoInGameUser.IsOtherPlayer ? Score_Other_Label : Score_Self_Label;
            Score_Other_Label.gameObject.SetActive(player.InfoInGameUser.IsOtherPlayer);
            Score_Self_Label.gameObject.SetActive(!player.InfoInGameUser.IsOtherPlayer);
            Score_Label.text = "0";
        }
        /// <summary>
        /// 开始播放
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="info"></param>
        /// <param name="die_Pos"></param>
        public void StartPlay(EPlayerPosition pos, M2C_FishDie info, Vector3 die_Pos)
        {
            // The seat, player and kill info must be set before InitInfo reads them, and Reset
            // must come before InitInfo, since Reset hides the object that InitInfo positions.
            this.pos = pos;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            FishDie_Info = info;
            Reset();
            InitInfo(die_Pos);
            // Reset left the object inactive; it is reactivated here because Unity cannot start a
            // coroutine on an inactive GameObject.
            GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(Play());
        }
        /// <summary>
        /// 开始演出
        /// </summary>
        private IEnumerator Play()
        {
            Show_Obj.SetActive(true);
            orb_show_animator.gameObject.SetActive(true);
            orb_show_animator.PlayFromFrame(0);
            MusicSoundComponent.Instance.PlaySound("sound_hw_orb", 1);
            MainScore_Obj.transform.position = GetTarget();
            MainScore_Obj.SetActive(true);
            PaoBei_Obj.SetActive(true);
            // Pops the panel to 1.2 over 0.33 s, then the next tween settles it back to 1 over
            // 0.17 s.
            MainScore_Obj.transform.DOScale(1.2f, 0.33f);
            yield return new WaitForSeconds(0.33f);
            MainScore_Obj.transform.DOScale(1, 0.17f);
        }
        /// <summary>
        /// orb_show播完
        /// </summary>
        private void Orb_Show_Finished()
        {
            orb_show_animator.gameObject.SetActive(false);
            // Both orbs start at zero scale so StartMove can grow them to full size over one
            // second.
            orb_mry_animator.transform.localScale = Vector3.zero;
            orb_mry_animator.gameObject.SetActive(true);
            orb_mry_animator.PlayFromFrame(0);
            orb_quan_animator.transform.localScale = Vector3.zero;
            orb_quan_animator.gameObject.SetActive(true);
            orb_quan_animator.PlayFromFrame(0);
            CoroutineManager.StartCoroutine(StartMove());
        }
        private IEnumerator StartMove()
        {
            orb_mry_animator.transform.DOScale(1, 1);
            orb_quan_animator.transform.DOScale(1, 1);
            // Each wait matches its tween: one second to scale the orbs in, then one second to
            // move the group to the world origin before the first round starts.
            yield return new WaitForSeconds(1);
            Show_Obj.transform.DOMove(Vector3.zero, 1, false);
            yield return new WaitForSeconds(1);
            MusicSoundComponent.Instance.PlayMusic("bg_beautypeople_fish");
            CoroutineManager.StartCoroutine(PlayFish());
        }
        private IEnumerator PlayFish()
        {
            Fish_Obj.gameObject.SetActive(true);
            // Every round restarts the attack animation on all fish from the start.
            for (int i = 0; i < fish_animation.Count;i++){
                fish_animation[i].Initialize(true);
                fish_animation[i].AnimationState.SetAnimation(0,"attack",false);
            }
            // Waits for the attack to reach its strike before the boom, sounds and shake fire.
            yield return new WaitForSeconds(1.5333f);
            boom_animation.gameObject.SetActive(true);
            boom_animation.Initialize(true);
            boom_animation.AnimationState.SetAnimation(0,"animation",false);
            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit", 1);
            // PlayHit receives true only on the last round, which triggers the fade-out.
            CoroutineManager.StartCoroutine(PlayHit(CurrentHit_Index == Hits_Count));
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit, 0.8f);
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom", 1);
            // Uses the fish id list of the current round to decide how much score this round is
            // worth.
            CoroutineManager.StartCoroutine(CreateCloneFish(FishDie_Info.Dragon.WildFishes[CurrentHit_Index].Fishes));
            yield return new WaitForSeconds(2.5f);
            // After 2.5 s either the next round starts as a fresh coroutine with the index
            // advanced, or, after the last round, a further 4 s pass before Finished; each round
            // thus begins about 4.03 s after the previous one.
            if (CurrentHit_Index < Hits_Count){
                CurrentHit_Index++;
                CoroutineManager.StartCoroutine(PlayFish());
            }else{
                yield return new WaitForSeconds(4f);
                CoroutineManager.StartCoroutine(Finished());
            }
        }
        private IEnumerator PlayHit(bool isFinished)
        {
            if (isFinished)
            {
                Show_Obj.transform.localScale = Vector3.one;
                Show_Obj.gameObject.SetActive(true);
                Show_Obj.transform.DOScale(1.7f, 0.033f);
                // The counter shows the round number from 1, e.g. index 2 displays 3.
                hit_Label.text = (CurrentHit_Index + 1).ToString();
                yield return new WaitForSeconds(0.1f);
                Show_Obj.transform.DOScale(1, 1);
                yield return new WaitForSeconds(2);
                // Two seconds after the last pulse, both orbs and the hit panel fade from alpha 1
                // to 0 over one second; Reset restores them afterwards.
                DOTween.To(() => 1f, (value) =>
                {
                    orb_mry_animator.GetComponent<tk2dBaseSprite>().color = new Color(1,1,1, (float)value);
                }, 0f, 1);
                DOTween.To(() => 1f, (value) =>
                {
                    orb_quan_animator.GetComponent<tk2dBaseSprite>().color = new Color(1,1,1, (float)value);
                }, 0f, 1);
                DOTween.To(() => 1f, (value) =>
                {
                    Hit_Obj.GetComponent<UIPanel>().alpha =(float) value;
                }, 0f, 1);
            }
            else
            {
                // Middle rounds only pulse the group to 1.7 and back to 1 and update the counter,
                // with no fade.
                Show_Obj.transform.localScale = Vector3.one;
                Hit_Obj.gameObject.SetActive(true);
                hit_Label.text = (CurrentHit_Index + 1).ToString();
                Show_Obj.transform.DOScale(1.7f, 0.033f);
                yield return new WaitForSeconds(0.1f);
                Show_Obj.transform.DOScale(1, 1);
            }
        }
        private IEnumerator Finished()
        {
            MainScore_Obj.transform.DOScale(1.1f, 0.13f);
            yield return new WaitForSeconds(0.13f);
            MainScore_Obj.transform.DOScale(0, 0.17f);
            yield return new WaitForSeconds(0.17f);
            // The whole SumGold is credited here at once; the score tweens earlier only change the
            // label.
            player.AddScore(FishDie_Info.SumGold);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                // The award is acknowledged only for the local player, not for shows of other
                // seats.
                FishHelper.RequestAckAward(FishDie_Info.AwardNoticeId);
            }
            Reset();
            // The big-win check uses SumGold as a multiple of Pb1B1, e.g. 5000 / 100 = 50.
            if (!player.InfoInGameUser.IsOtherPlayer &&  FishHelper.GetIsBigWin_Hw(EDie_FishType.BeautyFish, FishDie_Info.SumGold / FishDie_Info.Pb1B1))
            {
                Game.EventSystem.Run("Show_GoodEvaluate");
            }
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
        }
        private IEnumerator CreateCloneFish(IList<int> fishs)
        {
            // Starts from the currently active fish, then trims that list to a random subset whose
            // value fits this round's target.
            list = fishComponent.GetActiveFishIdsByBullAwake();
            long currentIndexGold = GetScore(fishs);
            // The target is the running total plus this round's score, with a count cap of 15.
            CalcFinalFishs(currentIndexGold + CurrentGold, 15);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FishInfo != null)
                {
                    Fish fish = fishComponent.GetCloneFish(list[i].FishInfo.FishInstanceID);
                    var mul = (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig).rate * FishDie_Info.Pb1B1;
                    // Every remaining fish is cloned and valued at its configured rate times
                    // Pb1B1, but only clones with a base id below 14 are killed for the player.
                    if (fish.FishInfo.FishBase.Id < 14)
                    {
                        (fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, mul,true);
                    }
                }
            }
            yield return new WaitForSeconds(3.5f);
            // Passes the id-derived round score; TweenScore's parameter hides the gold field, so
            // the sum that CalcFinalFishs left in that field is not what gets displayed.
            TweenScore(currentIndexGold);
        }

        #region 数据处理
        /// <summary>
        /// Randomized greedy pick: take a random fish, add its rate times Pb1B1 to gold, and keep
        /// it unless the running sum exceeds the target or the cap is passed. Example: target 500,
        /// Pb1B1 10, picks with rates 20, 30, 10 give 200, 500, 600, so the third ends the loop
        /// with two fish kept.
        /// </summary>
        private void CalcFinalFishs(long currentGold, int maxCount)
        {
            gold = 0;
            List<Fish> resultList = new List<Fish>();
            int idx = ETModel.RandomHelper.RandomNumber(0, list.Count);
            while (list.Count > 0)
            {
                gold += (configComponent.Get(typeof(FishHwConfig), (int)list[idx].FishInfo.FishBase.Id) as FishHwConfig).rate * FishDie_Info.Pb1B1;
                // The cap check runs before each add, so up to maxCount + 1 fish can be kept; the
                // value of the fish that ended the loop stays in gold.
                if (gold > currentGold || resultList.Count > maxCount)
                {
                    break;
                }
                resultList.Add(list[idx]);
                list.RemoveAt(idx);
                idx = ETModel.RandomHelper.RandomNumber(0, list.Count);
            }
            // The fish that were not picked are dropped, and list now holds only the chosen ones
            // for CreateCloneFish.
            list = resultList;
        }
        #endregion

        #region 更新分数
        private void TweenScore(long gold)
        {
            Score_Obj.SetActive(true);
            // The coin sound plays only for the local player; the add-score sound below plays for
            // everyone.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in", 1);
            }
            double baseScore = CurrentGold;
            long finalGold = CurrentGold + gold;
            MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_addscore_1", 1);
            // Counts the label linearly over two seconds from CurrentGold to CurrentGold plus this
            // round's score, formatted with thousands separators.
            DOTween.To(() =>
                        baseScore
                        , (value) =>
                        {
                            Score_Label.text = GoldHelper.ToCommasNumber((long)value);
                        }, finalGold, 2).SetEase(Ease.Linear).onComplete = () => {
                            // The running total advances only when the tween completes, and at the
                            // last index the label is replaced with the exact SumGold.
                            CurrentGold = finalGold;
                            if (CurrentHit_Index == Hits_Count)
                            {
                                Score_Label.text = GoldHelper.ToCommasNumber(FishDie_Info.SumGold);
                            }
                        };
        }
        #endregion

        private long GetScore(IList<int> fishs)
        {
            // Sums the per-fish values, e.g. Pb1B1 100 with rates 2 and 5 gives 200 + 500 = 700.
            List<long> sl = GetScoreFromFish(fishs);
            long currentScore = 0;
            for (int i = 0; i < sl.Count; ++i)
            {
                currentScore += sl[i];
            }
            return currentScore;
        }
        /// <summary>
        /// 每个角色被击杀得到的分数
        /// </summary>
        /// <param name="fishs"></param>
        public List<long> GetScoreFromFish(IList<int> fishs)
        {
            List<long> sl = new List<long>();
            for (int i = 0; i < fishs.Count; ++i)
            {
                // Each id is looked up in FishHwConfig, and its value is Pb1B1 times that rate,
                // cast to long.
                FishHwConfig Fish = configComponent.Get(typeof(FishHwConfig), fishs[i]) as FishHwConfig;
                sl.Add((long)(FishDie_Info.Pb1B1 * Fish.rate));
            }
            return sl;
        }
        /// <summary>
        /// 玩家离开
        /// </summary>
        /// <param name="pos"></param>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            // Acts only if the leaving seat owns the show that is playing and the object is
            // active; in every other case the call has no effect.
            if (player != null && player.PlayerPosition == pos && (GameObject.activeSelf))
            {
                Reset();
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            }
        }
    }
}
