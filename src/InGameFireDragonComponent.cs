/*
 * Plays the fire-dragon prize sequence after a boss dies: an orb at the death point, a score panel
 * at the winner's seat, one attack round per entry in Dragon.WildFishes, and a final award.
 * StartPlay resets, fills labels from the M2C_FishDie message and starts Play. When the orb_show
 * clip completes, Orb_Show_Finished runs, then StartMove and PlayFish; each PlayFish round starts
 * PlayHit and CreateCloneFish, and CreateCloneFish ends in TweenScore. CurrentHit_Index,
 * Hits_Count and CurrentGold are shared by these coroutines. All of them run on one
 * CoroutineManager, so Reset can stop them together before Finished or OtherPlayerLeave hides
 * everything.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix
{
    public class InGameFireDragonComponent : Component
    {
        Transform trans;

        GameObject Show_Obj;
        tk2dSpriteAnimator orb_show_animator;
        tk2dSpriteAnimator orb_fire_dragon_animator;
        tk2dSpriteAnimator orb_quan_animator;

        GameObject MainScore_Obj;
        GameObject PaoBei_Obj;
        GameObject Score_Obj;
        UILabel PaoBei_Label;
        UILabel Score_Label;
        UILabel Score_Self_Label;
        UILabel Score_Other_Label;

        GameObject Hit_Obj;
        UILabel hit_Label;

        SkeletonAnimation boom_animation;
        GameObject Fish_Obj;
        List<SkeletonAnimation> fish_animation;

        /// <summary>
        /// Zero-based index of the current round into Dragon.WildFishes; Reset sets it to 0 and
        /// PlayFish advances it.
        /// </summary>
        int CurrentHit_Index;
        /// <summary>
        /// Index of the last round, not the number of rounds: with 3 WildFishes entries it is 2,
        /// and rounds 0, 1 and 2 are played.
        /// </summary>
        int Hits_Count;

        M2C_FishDie FishDie_Info;

        public CoroutineManager CoroutineManager { get; private set; }

        Player player;
        EPlayerPosition pos;

        /// <summary>
        /// World positions of the four seat anchors, filled once by SetTarget and read by
        /// GetTarget.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerTarget { get; private set; }

        GameConfigComponent configComponent;
        FishComponent fishComponent;

        /// <summary>
        /// Candidate fish for the current round: CreateCloneFish replaces it with the active fish
        /// and CalcFinalFishs narrows it to the ones that will be killed.
        /// </summary>
        List<Fish> list;

        /// <summary>
        /// Score already shown from completed rounds; TweenScore counts up from it and stores the
        /// new total when its tween completes.
        /// </summary>
        long CurrentGold;
        /// <summary>
        /// Only used inside CalcFinalFishs, which zeroes it before each selection.
        /// </summary>
        long gold;//中间数值

        public void Awake()
        {
            // Bundle names are tried in order, and the first one that yields the asset is
            // instantiated.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i],
                    nameof(InGameFireDragonComponent),out UnityEngine.Object obj))
                {
                    GameObject = (GameObject) UnityEngine.Object.Instantiate(obj);
                    break;
                }
            }
            GameObject.AddComponent<ComponentView>().Component = this;
            // Every sequence coroutine is started on this manager, so StopAllCoroutines in Reset
            // ends a running sequence in one call.
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();

            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            fishComponent = Game.Scene.GetComponent<FishComponent>();

            trans = GameObject.transform;
            // The child names must match the prefab hierarchy: Find returns null for a missing
            // child, and the next member access then throws.
            Show_Obj = trans.Find("Show").gameObject;
            orb_show_animator = Show_Obj.transform.Find("orb_show").GetComponent<tk2dSpriteAnimator>();
            orb_fire_dragon_animator = Show_Obj.transform.Find("orb_mry").GetComponent<tk2dSpriteAnimator>();
            orb_quan_animator = Show_Obj.transform.Find("orb_quan").GetComponent<tk2dSpriteAnimator>();

            MainScore_Obj = trans.Find("MainScore").gameObject;
            PaoBei_Obj = MainScore_Obj.transform.Find("paobei").gameObject;
            Score_Obj = MainScore_Obj.transform.Find("score").gameObject;
            PaoBei_Label = PaoBei_Obj.transform.Find("pb").GetComponent<UILabel>();
            Score_Self_Label = Score_Obj.transform.Find("score_self").GetComponent<UILabel>();
            Score_Other_Label = Score_Obj.transform.Find("score_other").GetComponent<UILabel>();

            Hit_Obj = Show_Obj.transform.Find("Hit").gameObject;
            hit_Label = Hit_Obj.transform.Find("count").GetComponent<UILabel>();

            boom_animation = trans.Find("Boom").GetComponent<SkeletonAnimation>();
            Fish_Obj = trans.Find("Fish").gameObject;
            fish_animation = new List<SkeletonAnimation>();
            // One SkeletonAnimation per child of Fish, in child order; PlayFish restarts all of
            // them each round.
            for (int i = 0; i < Fish_Obj.transform.childCount; i++)
            {
                fish_animation.Add(Fish_Obj.transform.GetChild(i).GetComponent<SkeletonAnimation>());
            }

            PlayerTarget = new Dictionary<EPlayerPosition, Vector3>();

            // Play only starts this clip; the rest of the sequence waits for it to complete.
            orb_show_animator.AnimationCompleted = (obj,clip) =>
            {
                Orb_Show_Finished();
            };

            SetDepth();
            // SetTarget ends by hiding the root, so nothing shows until StartPlay.
            SetTarget();
        }

        private void SetDepth()
        {     
            // Layers above BossUI from back to front: fish +6, boom +7, root panel +8, dragon and
            // orb sprites +9, ring +10. The score and hit panels use their own bases.
            for (int i = 0; i < fish_animation.Count; i++)
            {
                fish_animation[i].GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 6;
            }
            boom_animation.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 7;
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI + 8;
            orb_show_animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 9;
            orb_fire_dragon_animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 9;
            orb_quan_animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 10;
            MainScore_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Boss_ZhuanPan;
            Hit_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Hit + 3;
        }

        public void SetTarget()
        {
            PlayerTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").position;
            PlayerTarget[EPlayerPosition.left_up] = trans.Find("left_up").position;
            PlayerTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").position;
            PlayerTarget[EPlayerPosition.right_up] = trans.Find("right_up").position;

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Under an inverted view, each seat maps to its diagonal opposite. For example,
        /// left_bottom returns the right_up anchor, and right_up falls to the last branch and
        /// returns left_bottom.
        /// </summary>
        private Vector3 GetTarget()
        {
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                    return PlayerTarget[EPlayerPosition.right_up];
                else if (pos == EPlayerPosition.right_bottom)
                    return PlayerTarget[EPlayerPosition.left_up];
                else if (pos == EPlayerPosition.left_up)
                    return PlayerTarget[EPlayerPosition.right_bottom];
                else
                    return PlayerTarget[EPlayerPosition.left_bottom];
            }
            else
                return PlayerTarget[pos];
        }

        public void Reset()
        {
            // Stops coroutines only; DOTween tweens already started are not touched here.
            CoroutineManager.StopAllCoroutines();
            MainScore_Obj.SetActive(false);
            PaoBei_Obj.SetActive(false);
            Score_Obj.SetActive(false);
            Show_Obj.SetActive(false);
            Fish_Obj.SetActive(false);

            orb_show_animator.gameObject.SetActive(false);
            orb_fire_dragon_animator.gameObject.SetActive(false);
            orb_quan_animator.gameObject.SetActive(false);
            // PlayHit fades these colours and the hit panel alpha to 0, so they are restored
            // before the next sequence.
            orb_fire_dragon_animator.GetComponent<tk2dBaseSprite>().color = Color.white;
            orb_quan_animator.GetComponent<tk2dBaseSprite>().color = Color.white;

            Hit_Obj.GetComponent<UIPanel>().alpha = 1;
            Hit_Obj.SetActive(false);
            hit_Label.text = "";

            boom_animation.gameObject.SetActive(false);

            CurrentHit_Index = 0;
            CurrentGold = 0;

            // Zero scale lets Play grow the panel from nothing.
            MainScore_Obj.transform.localScale = Vector3.zero;


            GameObject.SetActive(false);
        }

        private void InitInfo(Vector3 pos)
        {
            // Score_Label is chosen here and written by TweenScore, so InitInfo must run before
            // any round.
            list = new List<Fish>();

            Show_Obj.transform.position = pos;

            PaoBei_Label.text = GoldHelper.ToAbbreviationNumber(FishDie_Info.Pb1B1);
            Hits_Count = FishDie_Info.Dragon.WildFishes.Count - 1;

            Score_Label = player.InfoInGameUser.IsOtherPlayer ? Score_Other_Label : Score_Self_Label;
            Score_Other_Label.gameObject.SetActive(player.InfoInGameUser.IsOtherPlayer);
            Score_Self_Label.gameObject.SetActive(!player.InfoInGameUser.IsOtherPlayer);
            Score_Label.text = "0";
        }

        /// <summary>
        /// 开始Boss死亡
        /// </summary>
        /// <param name="pos"></param>
        /// <param name="info"></param>
        public void StartPlay(EPlayerPosition pos,M2C_FishDie info,Vector3 die_Pos)
        {
            // pos and player must be set before InitInfo, which reads the player's IsOtherPlayer.
            this.pos = pos;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            FishDie_Info = info;

            // Reset runs before InitInfo because Reset hides the parts and clears the index that
            // InitInfo and the rounds rely on.
            Reset();
            InitInfo(die_Pos);

            // The root must be active before StartCoroutine, since Unity cannot start coroutines
            // on an inactive object.
            GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(Play());
        }

        private IEnumerator Play()
        {
            Show_Obj.SetActive(true);
            orb_show_animator.gameObject.SetActive(true);
            orb_show_animator.PlayFromFrame(0);
            MusicSoundComponent.Instance.PlaySound("sound_hw_orb");

            MainScore_Obj.transform.position = GetTarget();
            MainScore_Obj.SetActive(true);
            PaoBei_Obj.SetActive(true);

            // The panel overshoots to 1.2 in 0.33s and then settles to 1 over 0.17s.
            MainScore_Obj.transform.DOScale(1.2f, 0.33f);
            yield return new WaitForSeconds(0.33f);
            MainScore_Obj.transform.DOScale(1, 0.17f);
        }

        private void Orb_Show_Finished()
        {
            orb_show_animator.gameObject.SetActive(false);

            // Both sprites start at zero scale and StartMove grows them over one second.
            orb_fire_dragon_animator.transform.localScale = Vector3.zero;
            orb_fire_dragon_animator.gameObject.SetActive(true);
            orb_fire_dragon_animator.PlayFromFrame(0);

            orb_quan_animator.transform.localScale = Vector3.zero;
            orb_quan_animator.gameObject.SetActive(true);
            orb_quan_animator.PlayFromFrame(0);

            CoroutineManager.StartCoroutine(StartMove());
        }

        private IEnumerator StartMove()
        {
            orb_fire_dragon_animator.transform.DOScale(1, 1);
            orb_quan_animator.transform.DOScale(1,1);
            yield return new WaitForSeconds(1f);

            // After the grow, the orb group slides to the world origin in 1s before the first
            // round begins.
            Show_Obj.transform.DOMove(Vector3.zero, 1);
            yield return new WaitForSeconds(1f);
            MusicSoundComponent.Instance.PlayMusic("bg_dragon_fish");
            CoroutineManager.StartCoroutine(PlayFish());
        }

        /// <summary>
        /// Each round starts the next as a new coroutine. The hit comes 0.58 + 0.42 = 1.0s after
        /// the attack, and the next round begins 2.5s after that, so rounds are 3.5s apart. The
        /// last round waits 4s more before Finished.
        /// </summary>
        private IEnumerator PlayFish()
        {
            Fish_Obj.gameObject.SetActive(true);
            for (int i = 0; i < fish_animation.Count; i++)
            {
                fish_animation[i].Initialize(true);
                fish_animation[i].AnimationState.SetAnimation(0, "attack", false);
            }

            yield return new WaitForSeconds(0.58f);//0.58开始
            boom_animation.gameObject.SetActive(true);
            boom_animation.Initialize(true);
            boom_animation.AnimationState.SetAnimation(0, "once", false);

            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit");
            
            yield return new WaitForSeconds(0.42f);//0.42开始
            // True only on the last round, which selects the fading branch of PlayHit.
            CoroutineManager.StartCoroutine(PlayHit(CurrentHit_Index == Hits_Count));

            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit,0.8f);

            CoroutineManager.StartCoroutine(CreateCloneFish(FishDie_Info.Dragon.WildFishes[CurrentHit_Index].Fishes));
            yield return new WaitForSeconds(2.5f);
            // Rounds stop advancing once CurrentHit_Index reaches Hits_Count.
            if (CurrentHit_Index < Hits_Count)
            {
                CurrentHit_Index++;
                CoroutineManager.StartCoroutine(PlayFish());
            }
            else
            {
                yield return new WaitForSeconds(4f);
                CoroutineManager.StartCoroutine(Finished());
            }
        }

        /// <summary>
        /// Both branches show the one-based round number and pop Show_Obj to 1.7 in 0.1s, then back
        /// to 1 over 1s. The last round also waits 2s and fades the dragon, the ring and the hit
        /// panel to zero over 1s.
        /// </summary>
        private IEnumerator PlayHit(bool isFinished)
        {
            if (isFinished)
            {
                Show_Obj.transform.localScale = Vector3.one;

                Show_Obj.gameObject.SetActive(true);
                Show_Obj.transform.DOScale(1.7f, 0.1f);

                hit_Label.text = (CurrentHit_Index + 1).ToString();

                yield return new WaitForSeconds(0.1f);
                Show_Obj.transform.DOScale(1, 1);

                yield return new WaitForSeconds(2);

                // The getter always returns 1, so each fade runs from 1 to 0 whatever the current
                // value is.
                DOTween.To(() => { return 1f; }, (value) =>
                {
                    orb_fire_dragon_animator.GetComponent<tk2dBaseSprite>().color = new Color(1, 1, 1, (float)value);

                }, 0, 1);

                DOTween.To(() => { return 1f; }, (value) =>
                {
                    orb_quan_animator.GetComponent<tk2dBaseSprite>().color = new Color(1, 1, 1, (float)value);

                }, 0, 1);

                DOTween.To(() => { return 1f; }, (value) =>
                {
                    Hit_Obj.GetComponent<UIPanel>().alpha = (float)value;

                }, 0, 1);
            }
            else
            {
                Show_Obj.transform.localScale = Vector3.one;
                Hit_Obj.gameObject.SetActive(true);
                hit_Label.text = (CurrentHit_Index + 1).ToString();


                Show_Obj.transform.DOScale(1.7f, 0.1f);

                yield return new WaitForSeconds(0.1f);
                Show_Obj.transform.DOScale(1, 1);

        
            }


        }

        private IEnumerator Finished()
        {
            // The panel swells to 1.1 in 0.13s and shrinks to 0 in 0.17s before the score is
            // added.
            MainScore_Obj.transform.DOScale(1.1f, 0.13f);
            yield return new WaitForSeconds(0.13f);
            MainScore_Obj.transform.DOScale(0, 0.17f);
            yield return new WaitForSeconds(0.17f);

            player.AddScore(FishDie_Info.SumGold);

            //发送领奖
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                // Only the local player acknowledges the award; for another seat only the score is
                // added.
                FishHelper.RequestAckAward(FishDie_Info.AwardNoticeId);
            }

            //大额奖励
            if (!player.InfoInGameUser.IsOtherPlayer && FishHelper.GetIsBigWin_Hw(EDie_FishType.FireDragon, FishDie_Info.SumGold / FishDie_Info.Pb1B1))
            {
                Game.EventSystem.Run("Show_GoodEvaluate");
            }
            // Reset hides everything; the background music is then restored.
            Reset();

            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
        }


        /// <summary>
        /// Gets the active fish and computes this round's gold. It keeps a random subset within the
        /// round's gold plus CurrentGold, using 15 as the count limit. It kills the kept fish
        /// through clones paid at rate × Pb1B1, then counts the score up 3.5s later.
        /// </summary>
        private IEnumerator  CreateCloneFish(IList<int> fishs)
        {

            list = fishComponent.GetActiveFishIdsByBullAwake();
            // For example, fish ids with rates 2 and 3 at Pb1B1 100 give 500 for this round.
            long currentIndexGold = GetScore(fishs);

            CalcFinalFishs(currentIndexGold + CurrentGold, 15);

            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FishInfo != null)
                {
                    Fish fish = fishComponent.GetCloneFish(list[i].FishInfo.FishInstanceID);
                    long fGold = (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig).rate * FishDie_Info.Pb1B1;
                    //大于死亡的鱼，不瞬间死亡
                    if (fish.FishInfo.FishBase.Id < 14)
                    {     
                        (fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, fGold, true);
                    }
                }
            }

            yield return new WaitForSeconds(3.5f);
            TweenScore(currentIndexGold);
        }

        /// <summary>
        /// Draws fish at random without replacement and adds each one's rate × Pb1B1 to gold.
        /// Drawing stops when the sum would exceed currentGold; the fish that overflows is counted
        /// but not kept. Because the count test is &gt; maxCount, up to maxCount + 1 fish can be
        /// kept. With a budget of 1000, Pb1B1 100 and rates 4, 5, 3 drawn in that order, the sums
        /// are 400 and 900, then 1200 breaks, so two fish are kept. An empty list skips the loop
        /// and leaves list empty.
        /// </summary>
        private void CalcFinalFishs(long currentGold, int maxCount)
        {
            gold = 0;
            List<Fish> newlist = new List<Fish>();
            int index = RandomHelper.RandomNumber(0, list.Count);
            while (list.Count > 0)
            {
                gold += (configComponent.Get(typeof(FishHwConfig), (int)list[index].FishInfo.FishBase.Id) as FishHwConfig).rate * FishDie_Info.Pb1B1;
                if (gold > currentGold || newlist.Count > maxCount)
                {
                    break;
                }
                newlist.Add(list[index]);
                list.RemoveAt(index);
                index = RandomHelper.RandomNumber(0, list.Count);
            }
            list = newlist;
        }

        private void TweenScore(long gold)
        {
            Score_Obj.SetActive(true);

            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in");
            }

            // Counts linearly from CurrentGold to CurrentGold + gold over 2s; for example, 500
            // plus 300 shows 500 up to 800.
            double baseScore = CurrentGold;
            long finalGold = CurrentGold + gold;

            MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_addscore_1");
            DOTween.To(() => { return baseScore; }, (value) =>
            {
                Score_Label.text = GoldHelper.ToCommasNumber((long)value);

            }, finalGold, 2).SetEase(Ease.Linear).onComplete = ()=>
            {
                CurrentGold = finalGold;
                // On the last round the label is overwritten with the message's SumGold, so the
                // final figure is the server total rather than the sum of the per-round tweens.
                if (CurrentHit_Index == Hits_Count)
                {
                    Score_Label.text = GoldHelper.ToCommasNumber(FishDie_Info.SumGold);
                }
            };




        }

        /// <summary>
        /// Sums the per-fish gold; an empty list gives 0.
        /// </summary>
        private long GetScore(IList<int> fishs)
        {
            List<long> scoreList = GetScoreFromFish(fishs);
            long result = 0;
            for (int i = 0; i < scoreList.Count; i++)
            {
                result += scoreList[i];
            }

            return result;
        }

        /// <summary>
        /// One entry per input id, in order, each Pb1B1 × rate cast to long; repeated ids are
        /// counted each time.
        /// </summary>
        public List<long> GetScoreFromFish(IList<int> fishs)
        {
            var tmpList = new List<long>();
            for (int i = 0; i < fishs.Count; i++)
            {
                var config = configComponent.Get(typeof(FishHwConfig), fishs[i]) as FishHwConfig;
                tmpList.Add((long)(FishDie_Info.Pb1B1 * config.rate));
            }
            return tmpList;
        }

        /// <summary>
        /// Acts only when the leaving seat owns the running sequence and the root is visible. It
        /// resets and restores the music without adding the score or acknowledging the award.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if(player != null && player.PlayerPosition == pos)
            {
                if (GameObject.activeSelf)
                {
                    Reset();
                    Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                }
            }
        }
    }
}
