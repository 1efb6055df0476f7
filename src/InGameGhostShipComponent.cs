/*
 * Plays the ghost-ship boss reward sequence for one seat. StartPlay stores the kill data,
 * precomputes running gold totals and resets the UI, then Play starts a chain in which each stage
 * starts the next: the orb, ship_mao, explosions, the first ship, then a series of hits. Each
 * PlayHit counts up one fish group from info.Dragon.WildFishes and spawns its coins. PlayOnceOver
 * then starts the next hit until CurrentHit_Index reaches Hits_Count, when PlayFinal pays out the
 * last group at once. While hits run, StartCreateShip spawns pooled ships on lane heights read
 * from the prefab until CanCreateShip is cleared. Finished then shows a big-win panel or the award
 * wheel and resets; every stage runs on one CoroutineManager, so Reset aborts whatever stage is
 * running.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ETModel;
using DG.Tweening;
using UnityEngine;
using Spine.Unity;

namespace ETHotfix
{
    public class InGameGhostShipComponent : Component
    {
        /// <summary>
        /// Hosts every coroutine of the sequence on the instantiated prefab; Reset stops all of
        /// them at once.
        /// </summary>
        public CoroutineManager CoroutineManager { get; private set; }
        /// <summary>
        /// Seat of the killing player; selects the player, the score anchor in GetTarget and the
        /// owner of the award wheel.
        /// </summary>
        private EPlayerPosition pos;

        /// <summary>
        /// Total payout sent with the kill; shown as the final score and passed to the award wheel
        /// or the big-win panel.
        /// </summary>
        private long sumGold;
        private long AwardNoticeId;
        private long KillPlayerId;

        private Player player;
        private FishPrefabManagerComponent fishPrefabManager;
        private GameConfigComponent configComponent;

        private Transform trans;

        #region 

        /// <summary>
        /// Score anchor positions per seat, filled one frame after Awake by SetTarget.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerPrizeTarget { get; private set; }

        public Transform ShipPool { get; set; }
        private GameObject MainScore;
        private GameObject PaoBei_Obj;
        private GameObject Score_Obj;

        private UILabel PaoBei_Label;
        private UILabel Score_Label;

        private GameObject Show_Obj;
        
        private TweenPosition PaoBei_TweenPosition;
        private TweenPosition Score_TweenPosition;

        private tk2dSpriteAnimator orb_show_Animator;
        private tk2dSpriteAnimator ship_mao_Animator;

        private GameObject Boom;
        private List<tk2dSpriteAnimator> BoomAnimators;

        private GameObject Fire_Obj;

        private GameObject Hit_Obj;
        private tk2dSpriteAnimator hit_Animator;
        private UILabel Hit_Count_Label;
        
        private SkeletonAnimation Ship_Anim;
        /// <summary>
        /// Index of the fish group in info.Dragon.WildFishes being played; advanced by
        /// PlayOnceOver.
        /// </summary>
        private int CurrentHit_Index;

        /// <summary>
        /// Last group index played by PlayHit; Reset sets it to the group count minus one, so the
        /// final group is paid out by PlayFinal instead.
        /// </summary>
        int Hits_Count = 0;
        private M2C_FishDie info;
        IList<int> current_Die_Fishs;

        /// <summary>
        /// Running gold totals per group built by CalculateGold; entry i is the sum of groups 0 to
        /// i.
        /// </summary>
        List<long> Hit_Gold_List;

        /// <summary>
        /// Gold total currently shown in Score_Label; TweenScore counts up from it to the next
        /// entry.
        /// </summary>
        private long CurrentHitGold;


        private int pb;
        /// <summary>
        /// Fishes counted so far on Hit_Count_Label; PlayFinalHit counts it up to TotalHitCount.
        /// </summary>
        private int HitCount;
        private int TotalHitCount;
        private TweenAlpha Hit_tweenAlpha;
        private GameObject First_Ship;
        private tk2dSpriteAlpha hitAlpha;
        /// <summary>
        /// Local y of each child of Points, used as the lane heights for spawned ships.
        /// </summary>
        private List<int> Ship_Points;
        private GameObject Points_Obj;

        /// <summary>
        /// Negated local x of First_Ship, added to its start and end x so the slide is relative to
        /// its prefab position.
        /// </summary>
        private float offset = 0;


        #endregion
        
        /// <summary>
        /// Instantiates the ghost-ship prefab, caches its child objects and wires the orb
        /// animation's completion to Orb_Show_Finished, which is what continues the sequence after
        /// Play.
        /// </summary>
        public void Awake()
        {
            // Bundles are tried in list order; the loop stops at the first one that holds the
            // asset.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                UnityEngine.Object prefab;
                if (ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "ui_ingame_GhostShip", out prefab))
                {
                    GameObject = (GameObject)UnityEngine.Object.Instantiate(prefab);
                    break;
                }
            }
            
            GameObject.AddComponent<ComponentView>().Component = this;
            this.CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();

            #region 

            this.trans = this.GameObject.transform;

            ShipPool = trans.Find("ship_pool");
            MainScore = trans.Find("MainScore").gameObject;
            PaoBei_Obj = MainScore.transform.Find("paobei").gameObject;
            Score_Obj = MainScore.transform.Find("score").gameObject;

            PaoBei_TweenPosition = PaoBei_Obj.GetComponent<TweenPosition>();
            Score_TweenPosition = Score_Obj.GetComponent<TweenPosition>();

            PaoBei_Label = PaoBei_Obj.transform.Find("count").GetComponent<UILabel>();
            Score_Label = Score_Obj.transform.Find("count").GetComponent<UILabel>();

            Show_Obj = trans.Find("Show").gameObject;
            orb_show_Animator = Show_Obj.transform.Find("orb_show").GetComponent<tk2dSpriteAnimator>();
            ship_mao_Animator = Show_Obj.transform.Find("ship_mao").GetComponent<tk2dSpriteAnimator>();

            Fire_Obj = trans.Find("Fire").gameObject;

            Hit_Obj = trans.Find("Hit").gameObject;
            hit_Animator = Hit_Obj.transform.Find("hit").GetComponent<tk2dSpriteAnimator>();
            hitAlpha = hit_Animator.transform.GetComponent<tk2dSpriteAlpha>();
            Hit_Count_Label = Hit_Obj.transform.Find("count").GetComponent<UILabel>();
            Hit_tweenAlpha = Hit_Count_Label.GetComponent<TweenAlpha>();

            Ship_Anim = trans.Find("spine_ship").GetComponent<SkeletonAnimation>();

            Boom = trans.Find("Boom").gameObject;
            First_Ship = trans.Find("First_Ship/ship").gameObject;

            Points_Obj = trans.Find("Points").gameObject;;


            BoomAnimators = new List<tk2dSpriteAnimator>();
            Ship_Points = new List<int>();

            // One animator per child of Boom; all of them are played together in ShowFire and
            // PlayFinal.
            for (int i = 0; i < Boom.transform.childCount; i++)
            {
                BoomAnimators.Add(Boom.transform.GetChild(i).GetComponent<tk2dSpriteAnimator>());
            }

            PlayerPrizeTarget = new Dictionary<EPlayerPosition, Vector3>();

            #endregion


            // Play ends by starting this animation, so its completion callback is the only link to
            // the next stage.
            this.orb_show_Animator.AnimationCompleted = (obj, clip) =>
            {
                this.Orb_Show_Finished();
            };


            // Handed to the big-win panel in _Finished, so the award wheel follows it with the
            // total the panel reports.
            action = new Action<long>((totalgold) =>
            {
                PlayOver(totalgold);
            });


            // SetTarget reads the anchor positions and also hides the prefab until StartPlay.
            CoroutineManager.StartCoroutine(SetTarget());

            SetDepth();
        }

        /// <summary>
        /// Layers the parts above the boss UI order. From bottom to top: explosions, then ship_mao,
        /// orb and fire, then the first ship, hit sprite, hit panel and Spine ship, each one step
        /// higher. The score panel uses the wheel's order instead.
        /// </summary>
        private void SetDepth()
        {
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI;

            for (int i = 0; i < BoomAnimators.Count; i++)
            {
                BoomAnimators[i].transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 1;
            }

            ship_mao_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 2;
            orb_show_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 2;

            for (int i = 0; i < Fire_Obj.transform.childCount; i++)
            {
                Fire_Obj.transform.GetChild(i).GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 2;
            }

            First_Ship.transform.GetComponent<tk2dSprite>().SortingOrder =  FishSortOrder.BossUI + 3;
            hit_Animator.transform.GetComponent<tk2dSprite>().SortingOrder =  FishSortOrder.BossUI + 4;
            Hit_Obj.transform.GetComponent<UIPanel>().sortingOrder =  FishSortOrder.BossUI + 5;
            Ship_Anim.transform.GetComponent<MeshRenderer>().sortingOrder =  FishSortOrder.BossUI + 6;


            MainScore.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Boss_ZhuanPan + 2;
        }

        /// <summary>
        /// Waits one frame, then reads the four seat anchors, the lane heights from Points and the
        /// First_Ship offset. It then hides the prefab so nothing shows before StartPlay.
        /// </summary>
        public IEnumerator SetTarget()
        {
            yield return null;

            this.PlayerPrizeTarget[EPlayerPosition.left_bottom] = this.trans.Find("left_bottom").position;
            this.PlayerPrizeTarget[EPlayerPosition.left_up] = this.trans.Find("left_up").position;
            this.PlayerPrizeTarget[EPlayerPosition.right_bottom] = this.trans.Find("right_bottom").position;
            this.PlayerPrizeTarget[EPlayerPosition.right_up] = this.trans.Find("right_up").position;

            for (int i = 0; i < Points_Obj.transform.childCount; i++)
            {
                // Heights are truncated to int; lanes keep the order of Points' children, which
                // GetShipInfo's indices rely on.
                Ship_Points.Add((int)Points_Obj.transform.GetChild(i).localPosition.y);
            }

            offset = trans.Find("First_Ship").localPosition.x;
            offset *= -1;

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Returns the score anchor of the seat; when the view is inverted each seat maps to its
        /// diagonal opposite, e.g. left_bottom uses right_up and right_up falls through to
        /// left_bottom.
        /// </summary>
        Vector3 GetTarget()
        {
            Vector3 result;
            
			var p = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert;

            if (p)
            {
                if(pos == EPlayerPosition.left_bottom) 
                    result = PlayerPrizeTarget[EPlayerPosition.right_up];
                else if (pos == EPlayerPosition.right_bottom)
                    result = PlayerPrizeTarget[EPlayerPosition.left_up];
                else if (pos == EPlayerPosition.left_up)
                    result = PlayerPrizeTarget[EPlayerPosition.right_bottom];
                else
                    result = PlayerPrizeTarget[EPlayerPosition.left_bottom];
            }
            else
            {
                result = PlayerPrizeTarget[pos];
            }
            
            return result;
        }

        /// <summary>
        /// Returns every part to its pre-play state; reads pb and info, so StartPlay must set them
        /// before calling it.
        /// </summary>
        private void Reset(Vector3 pos)
        {
            // Stops every running stage, including the ship spawner loop, so a reset can interrupt
            // the sequence at any point.
            CoroutineManager.StopAllCoroutines();

            MainScore.SetActive(false);
            PaoBei_Obj.SetActive(false);

            // Start positions for the paobei and score tweens, which PlayHit plays forward.
            PaoBei_Obj.transform.localPosition = new Vector3(0, 50, 0);
            Score_Obj.transform.localPosition = new Vector3(0, 20, 0);

            Hit_tweenAlpha.ResetToBeginning();
            PaoBei_TweenPosition.ResetToBeginning();
            Score_TweenPosition.ResetToBeginning();

            Score_Obj.SetActive(false);
            // The show group starts at the fish's death position; StartMoveShip_Mao later moves it
            // to the world origin.
            Show_Obj.transform.position = pos;
            Show_Obj.SetActive(false);
            orb_show_Animator.gameObject.SetActive(false);
            ship_mao_Animator.gameObject.SetActive(false);

            Fire_Obj.SetActive(false);
            Hit_Obj.SetActive(false);

            PaoBei_Label.text = GoldHelper.ToAbbreviationNumber(pb);
            Score_Label.text = 0.ToString();
            Hit_Count_Label.text = "";

            Boom.SetActive(false);

            HitCount = 0;
            CurrentHit_Index = 0;
            CurrentHitGold = 0;

            // E.g. three groups give Hits_Count 2: PlayHit plays groups 0 and 1 and PlayFinal pays
            // group 2.
            Hits_Count = info.Dragon.WildFishes.count - 1;

            First_Ship.SetActive(false);
            // Places the first ship 1700 units right of its prefab spot; CreatFirstShip slides it
            // to 1400 units left.
            First_Ship.transform.localPosition = new Vector3(1700+offset, 0, 0);

            for (int i = 0; i < BoomAnimators.Count; i++)
            {
                BoomAnimators[i].gameObject.SetActive(false);
            }

            Ship_Anim.gameObject.SetActive(false);

            // Scale zero hides the score panel until Play grows it.
            MainScore.transform.localScale = Vector3.zero;

        }

        /// <summary>
        /// Aborts a running sequence when the player in the shown seat leaves: hides the prefab,
        /// stops the loop shake, resets and restores the background music. For other seats, or when
        /// idle, nothing happens.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if (this.pos == pos && GameObject.activeSelf)
            {
                this.GameObject.SetActive(false);

                Game.Scene.GetComponent<FishShakeCameraComponent>().StopLoopShake();

                Reset(Vector3.zero);

                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();

            }
        }

        /// <summary>
        /// Entry point for one kill. Fields are set first, then CalculateGold and Reset, which both
        /// read info and pb, then the prefab is activated before Play starts on its
        /// CoroutineManager.
        /// </summary>
        public void StartPlay(EPlayerPosition pos, long AwardNoticeId, long KillPlayerId, M2C_FishDie info, int pb, Vector3 die_Pos, long sumGold)
        {

            this.pos = pos;
            this.AwardNoticeId = AwardNoticeId;
            this.KillPlayerId = KillPlayerId;

            this.pb = pb;
            this.info = info;
            this.sumGold = sumGold;

            // Coins and the award wheel go to this seat's player.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

            CalculateGold();

            Reset(die_Pos);

            GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(Play());
            
        }

        /// <summary>
        /// Builds Hit_Gold_List as running totals of pb times each fish's coin rate, group by
        /// group. E.g. pb 10, group 0 rates 2 and 3, group 1 rate 4: everygold is 50 then 40, and
        /// the list is [50, 90].
        /// </summary>
        private void CalculateGold()
        {
            Hit_Gold_List = new List<long>();
            // Starts at -1, so after the loop it holds the total fish count minus one, e.g. groups
            // of 3 and 2 give 4.
            TotalHitCount = -1;


            long sum = 0;

            for (int i = 0; i < info.Dragon.WildFishes.count; i++)
            {
                long everygold = 0;
                for (int k = 0; k < info.Dragon.WildFishes[i].Fishes.count; k++)
                {
                    FishCoinConfig fishCoin_Config = configComponent.Get(typeof(FishCoinConfig), info.Dragon.WildFishes[i].Fishes[k]) as FishCoinConfig;
                    everygold += (long)pb * fishCoin_Config.rate;
                }
                
                TotalHitCount += info.Dragon.WildFishes[i].Fishes.count;

                sum += everygold;

                Hit_Gold_List.Add(sum);
            }

        }

        /// <summary>
        /// Moves the score panel to the seat's anchor and pops it in, growing to 1.1 over 0.37 s
        /// then easing to 0.8. It then starts the orb animation, whose completion continues the
        /// sequence.
        /// </summary>
        private IEnumerator Play()
        {
            MainScore.transform.position = this.GetTarget();
            MainScore.SetActive(true);
            PaoBei_Obj.SetActive(true);

            MainScore.transform.DOScale(1.1f, 0.37f);

            yield return new WaitForSeconds(0.37f);


            MainScore.transform.DOScale(0.8f, 0.17f);

            yield return new WaitForSeconds(0.4f);

            Show_Obj.SetActive(true);
            orb_show_Animator.gameObject.SetActive(true);

            orb_show_Animator.PlayFromFrame(0);

            MusicSoundComponent.Instance.PlaySound("sound_orb");

        }

        /// <summary>
        /// Runs from the orb animator's completion callback: switches to the power music and starts
        /// ship_mao from scale zero.
        /// </summary>
        private void Orb_Show_Finished()
        {
            MusicSoundComponent.Instance.PlayMusic("bg_ghostShip_power");

            orb_show_Animator.gameObject.SetActive(false);
            ship_mao_Animator.transform.localScale = Vector3.zero;
            ship_mao_Animator.gameObject.SetActive(true);
            ship_mao_Animator.PlayFromFrame(0);

            CoroutineManager.StartCoroutine(StartMoveShip_Mao());

        }

        /// <summary>
        /// Grows ship_mao over 1 s, moves the show group from the death point to the world origin
        /// over 1 s, then hands over to ShowFire.
        /// </summary>
        private IEnumerator StartMoveShip_Mao()
        {

            ship_mao_Animator.transform.DOScale(1, 1);

            yield return new WaitForSeconds(1);

            Show_Obj.transform.DOMove(Vector3.zero, 1);

            yield return new WaitForSeconds(1);

            OnShowTweenFinished();
        }

        private void OnShowTweenFinished()
        {
            CoroutineManager.StartCoroutine(ShowFire());
        }

        /// <summary>
        /// After 0.667 s, swaps ship_mao for the explosions and starts the loop shake, which runs
        /// until the last hit or PlayFinal stops it. The fire and the first ship follow 0.5 s
        /// later.
        /// </summary>
        private IEnumerator ShowFire()
        {
            yield return new WaitForSeconds(0.667f);
            ship_mao_Animator.gameObject.SetActive(false);

            Boom.SetActive(true);

            for (int i = 0; i < BoomAnimators.Count; i++)
            {
                BoomAnimators[i].gameObject.SetActive(true);
                BoomAnimators[i].PlayFromFrame(0);
            }

            DoShake();

            yield return new WaitForSeconds(0.5f);

            MusicSoundComponent.Instance.PlaySound("sound_boss_boom");

            Fire_Obj.SetActive(true);


            CoroutineManager.StartCoroutine(CreatFirstShip());
        }

        

        /// <summary>
        /// Runs after each PlayHit. E.g. with Hits_Count 2: after group 0 the index becomes 1 and
        /// group 1 plays; after group 1 it becomes 2 and the final stage starts.
        /// </summary>
        private IEnumerator PlayOnceOver()
        {
            
            CurrentHit_Index++;

            if (CurrentHit_Index < Hits_Count)
            {
                
                // The next hit starts at once; 2 s later the score counts up to the running total
                // at the new index, alongside it.
                CoroutineManager.StartCoroutine(PlayHit());


                yield return new WaitForSeconds(2);

                TweenScore(CurrentHit_Index);
            }
            else
            {

                // Clearing this ends the StartCreateShip loop after its current wait.
                CanCreateShip = false;
                CoroutineManager.StartCoroutine(PlayFinal());

                Game.Scene.GetComponent<FishShakeCameraComponent>().StopLoopShake();

            }

        }

        private void DoShake()
        {
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayLoopShake();
        }

        /// <summary>
        /// Final stage: the Spine ship crosses from x 1700 to -1500 over 7 s while explosions, the
        /// last group's coins and the hit count-up play. The hit display then fades, and Finished
        /// runs about 9.8 s after the start.
        /// </summary>
        private IEnumerator PlayFinal()
        {

            Ship_Anim.transform.localPosition = Vector3.right * 1700;
            Ship_Anim.gameObject.SetActive(true);

            Ship_Anim.Initialize(false);

            Ship_Anim.AnimationState.SetAnimation(0, "animation", true);
            Ship_Anim.transform.DOLocalMoveX(-1500, 7);

            yield return new WaitForSeconds(2);

            MusicSoundComponent.Instance.PlaySound("sound_ghostShip_bigShip");

            yield return new WaitForSeconds(1.2f);

            for (int i = 0; i < BoomAnimators.Count; i++)
            {
                BoomAnimators[i].gameObject.SetActive(true);
                BoomAnimators[i].PlayFromFrame(0);
            }

            DoShake();

            yield return new WaitForSeconds(0.5f);

            // Both run in parallel: PlayFinalHit counts the fish total and PlayFinalScore pays the
            // last group.
            CoroutineManager.StartCoroutine(PlayFinalHit());
            CoroutineManager.StartCoroutine(PlayFinalScore());

            yield return new WaitForSeconds(1.1f);

            // Starts just after PlayFinalHit's count ends and sets the label scale to 1.4,
            // shrinking it back to 1 over 1 s.
            Hit_Obj.transform.DOScale(1f, 1f).SetEase(Ease.Linear);
            
            yield return new WaitForSeconds(1.13f);

            Game.Scene.GetComponent<FishShakeCameraComponent>().StopLoopShake();

            hitAlpha.Play();
            Hit_tweenAlpha.PlayForward();

            yield return new WaitForSeconds(3.9f);
            
            Finished();
        }


        /// <summary>
        /// Spawns the coins of the group at CurrentHit_Index, which PlayOnceOver left at
        /// Hits_Count, and counts the score up 2.9 s later; since the index equals Hits_Count, the
        /// tween ends on sumGold.
        /// </summary>
        private IEnumerator PlayFinalScore()
        {
            CreateCoinAndScore();
            yield return new WaitForSeconds(2.9f);
            TweenScore(CurrentHit_Index);
        }

        /// <summary>
        /// Counts the hit label from HitCount up to TotalHitCount over 1 s, with the ending music
        /// and counting sounds. When done, it hides the fire and enlarges the label to 1.4.
        /// </summary>
        private IEnumerator PlayFinalHit()
        {
            Hit_Obj.transform.DOScale(1.2f, 0.0667f);
            yield return new WaitForSeconds(0.0667f);

            CoroutineManager.StartCoroutine(PlayFinalMusic());
            MusicSoundComponent.Instance.PlayMusic("bg_ghostShip_power_end");

            // Captured by the tween getter; the setter only writes the label, so the start value
            // stays fixed.
            var baseScore = (double)HitCount;

            DOTween.To(() => baseScore, (value) =>
            {
                Hit_Count_Label.text = GoldHelper.ToCommasNumber((long)value);
            },
                (double)TotalHitCount, 1).SetEase(Ease.Linear).onComplete = 
            () => {

                Fire_Obj.SetActive(false);

                Hit_Obj.transform.localScale = Vector3.one * 1.4f;
            };

        }

        /// <summary>
        /// Plays the counting sound about once per remaining hit, but at most three times in
        /// roughly one second. E.g. 10 left: time 0.1 is raised to 0.333 and times is 3; 2 left:
        /// time 0.5, times 2. With none left, 1f/0 is infinity and no sound plays.
        /// </summary>
        private IEnumerator PlayFinalMusic()
        {
            float time = 1f / (TotalHitCount - HitCount);

            if (time < 0.333f)
            {
                time = 0.333f;
            }

            int times = Convert.ToInt32(1 / time);
            for (int i = 0; i < times; i++)
            {
                MusicSoundComponent.Instance.PlayCanStopSound("sound_ghostShip_power_num");
                yield return new WaitForSeconds(time);
                MusicSoundComponent.Instance.StopCanStopSound("sound_ghostShip_power_num");
            }

        }

        /// <summary>
        /// Pays a whole group at once: each fish flies coins worth pb times its rate from a random
        /// spot to the seat's score anchor, with one coin sound for the group.
        /// </summary>
        public void CreateCoinAndScore()
        {

            current_Die_Fishs = info.Dragon.WildFishes[CurrentHit_Index].Fishes;

            for (int i = 0; i < current_Die_Fishs.Count; i++)
            {

                var fishCoin_Config = configComponent.Get(typeof(FishCoinConfig), current_Die_Fishs[i]) as FishCoinConfig;

                Vector3 pos1 = fishPrefabManager.GetRandomCoinPos();

                Vector3 target = GetTarget();

                player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(pos1, target, pb * fishCoin_Config.rate, fishCoin_Config.coinNum, (FishHelper.GetCoinType(KillPlayerId)), pb, ECoinFromType.CommonBoss);
            }

            MusicSoundComponent.Instance.PlaySound("sound_boss_coin");

        }

        /// <summary>
        /// Single-fish form used by PlayHit, one call per counted fish.
        /// </summary>
        public void CreateSignleCoinAndScore(int id)
        {

            var fishCoin_Config = configComponent.Get(typeof(FishCoinConfig), id) as FishCoinConfig;

            Vector3 pos1 = fishPrefabManager.GetRandomCoinPos();

            Vector3 target = GetTarget();

            player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(pos1, target, pb * fishCoin_Config.rate, fishCoin_Config.coinNum, (FishHelper.GetCoinType(KillPlayerId)), pb, ECoinFromType.CommonBoss);

        }

        /// <summary>
        /// Sets the flag before starting StartCreateShip, so its loop runs until PlayOnceOver
        /// clears it.
        /// </summary>
        public void CreateShip()
        {
            CanCreateShip = true;

            CoroutineManager.StartCoroutine(StartCreateShip());
        }

        /// <summary>
        /// Slides the first ship across over 3 s. It starts the spawner after 0.4 s and the first
        /// hit 1.1 s later, and hides the ship at the 3 s mark when the slide ends.
        /// </summary>
        public IEnumerator CreatFirstShip()
        {
            First_Ship.SetActive(true);

            
            First_Ship.transform.DOLocalMoveX(-1400 + offset, 3).SetEase(Ease.Linear);

            yield return new WaitForSeconds(0.4f);

            CreateShip();

            yield return new WaitForSeconds(1.1f);

            CoroutineManager.StartCoroutine(PlayHit());

            yield return new WaitForSeconds(1.5f);

            First_Ship.SetActive(false);
        }

        /// <summary>
        /// Set by CreateShip and cleared before the final stage; gates the spawner loop.
        /// </summary>
        bool CanCreateShip;
        /// <summary>
        /// Lane used by the previously spawned ship, or -1 before the first.
        /// </summary>
        int lastIndex;
        int depth_Z;

        /// <summary>
        /// Spawns one pooled ship every 0.2 s; the depth value starts at 0 and drops by one per
        /// ship.
        /// </summary>
        private IEnumerator StartCreateShip()
        {

            lastIndex = -1;
            depth_Z = 0;

            while (CanCreateShip == true)
            {
                Item_GhostShipComponent ghostShipComponent = Game.Scene.GetComponent<InGameBossEffectPoolComponent>().GetShip();


                ShipInfo info = GetShipInfo();

                ghostShipComponent.Play(info.Y, info.Index, depth_Z);
                
                yield return new WaitForSeconds(0.2f);

                depth_Z--;
            }
        }

        /// <summary>
        /// Picks a lane different from the previous one. With a previous lane, that lane is removed
        /// and one of the remaining four is drawn; the first pick draws from all five, so the
        /// ranges assume Points has five children. E.g. last lane 2 of [a,b,c,d,e]: temp is
        /// [a,b,d,e], a draw of 2 gives d, stored back as index 3.
        /// </summary>
        private ShipInfo GetShipInfo()
        {
            List<int> temp = new List<int>();


            if (lastIndex != -1)
            {
                temp.AddRange(Ship_Points);

                temp.RemoveAt(lastIndex);

                lastIndex = UnityEngine.Random.Range(0, 4);
            }
            else
            {
                temp.AddRange(Ship_Points);

                lastIndex = UnityEngine.Random.Range(0, 5);
            }

            

            int result_Y = temp[lastIndex];
            // Maps the drawn height back to its index in the full list; with equal heights IndexOf
            // returns the first.
            int result_Index = Ship_Points.IndexOf(result_Y);

            lastIndex = result_Index;

            return new ShipInfo()
            {
                Y = result_Y,
                Index = result_Index,
            };
        }

        /// <summary>
        /// Counts up one fish group: each fish adds one to HitCount, punches the hit label scale
        /// and spawns that fish's coins, then waits the configured per-fish delay. After a randomly
        /// chosen pause, it hands over to PlayOnceOver.
        /// </summary>
        public IEnumerator PlayHit()
        {

            // Config 1000 holds the pause choices used after the group.
            string array = (configComponent.Get(typeof(FishJurassicGhostShipConfig), 1000) as FishJurassicGhostShipConfig).countArray;
            List<float> temp = ToList(array);

            float waitTime = temp[UnityEngine.Random.Range(0, temp.Count)];

            current_Die_Fishs = info.Dragon.WildFishes[CurrentHit_Index].Fishes;

            int random = UnityEngine.Random.Range(0, 3);

            // The config id joins the group size and a random digit 0 to 2, e.g. 3 fishes and 1
            // give id 31; that row must list at least as many delays as the group has fishes.
            int pars = Convert.ToInt32(current_Die_Fishs.Count.ToString() + random.ToString());

            List<float> currentTimeList = ToList((this.configComponent.Get(typeof(FishJurassicGhostShipConfig), pars) as FishJurassicGhostShipConfig).countArray);

            Hit_Obj.SetActive(true);
            Score_Obj.SetActive(true);

            Score_TweenPosition.PlayForward();
            PaoBei_TweenPosition.PlayForward();

            
            Tweener t1 = null;

            int length = current_Die_Fishs.Count;

            for (int i = 0; i < length; i++)
            {

                MusicSoundComponent.Instance.PlayCanStopSound("sound_ghostShip_power_num");
                HitCount++;

                Hit_Count_Label.text = HitCount.ToString();

                // Each fish pops the label to 1.3 and tweens it back to 1 over 0.1 s; the previous
                // tween is killed first so they don't overlap.
                Hit_Obj.transform.localScale = Vector3.one * 1.3f;

                if (t1 != null)
                {
                    t1.Kill();
                }

                t1 = Hit_Obj.transform.DOScale(1, 0.1f);

                CreateSignleCoinAndScore(current_Die_Fishs[i]);

                yield return new WaitForSeconds(currentTimeList[i]);

                MusicSoundComponent.Instance.StopCanStopSound("sound_ghostShip_power_num");
            }

            yield return new WaitForSeconds(waitTime);

            CoroutineManager.StartCoroutine(PlayOnceOver());

            
        }

        /// <summary>
        /// Splits a '_'-separated list of frame counts and converts each to seconds at 30 frames
        /// per second, e.g. 15_30 gives 0.5 and 1.0.
        /// </summary>
        private List<float> ToList(string array)
        {
            List<int> parallax = ETModel.UtilExtend.ToList<int>(array, new char[]{'_'});

            List<float> countArray = new List<float>();

            float oneFrameTime = 0.03333333f;

            for (int i = 0; i < parallax.Count; i++)
            {
                countArray.Add(parallax[i] * oneFrameTime);
            }

            return countArray;
        }

        /// <summary>
        /// 爆金币
        /// </summary>
        private void Finished()
        {
            // Only the local player's seat can get the big-win panel, judged from the payout as a
            // multiple of pb, which must be non-zero here; other cases go straight to the award
            // wheel.
            if (player.InfoInGameUser.IsOtherPlayer == false)
                if (FishHelper.GetIsBigWin(EDie_FishType.GhostShip, sumGold/pb) == true)
                {
                    CoroutineManager.StartCoroutine(_Finished());
                    return;
                }

            CoroutineManager.StartCoroutine(_PlayOver());
        }

        /// <summary>
        /// Set in Awake to call PlayOver.
        /// </summary>
        Action<long> action;

        /// <summary>
        /// Counts Score_Label from the shown total up to Hit_Gold_List at the index over 2 s. The
        /// index is clamped to the last entry; when it equals Hits_Count, the label ends on sumGold
        /// instead of the computed total.
        /// </summary>
        private void TweenScore(int currentIndex)
        {

            MusicSoundComponent.Instance.PlaySound("sound_lw_jb_shou");

            currentIndex = Mathf.Min(currentIndex, Hit_Gold_List.Count - 1);
            var baseScore = (double)CurrentHitGold;

            // Updated before the tween runs, so the next call starts from this target.
            CurrentHitGold = Hit_Gold_List[currentIndex];

            DOTween.To(() => baseScore, (value) =>
            {
                Score_Label.text = GoldHelper.ToCommasNumber((long)value);

            },
                (double)Hit_Gold_List[currentIndex], 2).SetEase(Ease.Linear).onComplete = () => {

                if (currentIndex == Hits_Count)
                {
                    Score_Label.text = GoldHelper.ToCommasNumber(sumGold);
                }
            };

        }

        /// <summary>
        /// Opens the award wheel with the amount the big-win panel returns.
        /// </summary>
        private void PlayOver(long totalgold)
        {
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(totalgold, EDie_FishType.GhostShip, AwardNoticeId, KillPlayerId);
        }

        /// <summary>
        /// Opens the award wheel with sumGold right away, shrinks the score panel over 0.4 s, then
        /// resets and restores the background music.
        /// </summary>
        private IEnumerator _PlayOver()
        {

            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumGold, EDie_FishType.GhostShip, AwardNoticeId, KillPlayerId);

            MainScore.transform.DOScale(1, 0.1f);
            yield return new WaitForSeconds(0.1f);

            MainScore.transform.DOScale(0.1f, 0.3f);
            yield return new WaitForSeconds(0.3f);

            hitAlpha.Reset();

            Reset(Vector3.zero);
            
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
        }

        /// <summary>
        /// Shrinks the score panel and resets first, then shows the big-win panel, whose callback
        /// opens the award wheel through action.
        /// </summary>
        private IEnumerator _Finished()
        {
            MainScore.transform.DOScale(1, 0.1f);
            yield return new WaitForSeconds(0.1f);

            this.MainScore.transform.DOScale(0.1f, 0.3f);

            yield return new WaitForSeconds(0.3f);

            hitAlpha.Reset();
            Reset(Vector3.zero);

            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();

            Game.Scene.GetComponent<FUIFish_BigWinComponent>().Play(sumGold, EDie_FishType.GhostShip, false, action);
        }

    }

    [ObjectSystem]
    public class InGameLionBridComponentAwakeSystem : AwakeSystem<InGameLionBridComponent>
    {
        public override void Awake(InGameLionBridComponent self)
        {
            self.Awake();
        }
    }
}
