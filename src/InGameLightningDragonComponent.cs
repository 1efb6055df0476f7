/*
 * Plays the lightning-dragon prize sequence when a player's catch triggers it, then credits the
 * win. StartPlay resets the prefab, fills labels from the M2C_FishDie message and starts a chain
 * of coroutines on the shared CoroutineManager. The orb animation's completion callback set in
 * Awake drives the orb move, the full-screen flash, three dragon attacks that raise Current_Rate,
 * the explosions and the clone-fish kills. Score tweens follow, and Finished credits SumGold and
 * calls Reset. Reset, which StartPlay and OtherPlayerLeave also call, stops every running
 * coroutine, so a new start or a player leaving cuts the chain off wherever it is.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class InGameLightningDragonComponent : Component
    {
        private Transform trans;
        
        /// <summary>
        /// Parent of both orb animators; StartMove moves it to the world origin and PlayHit pulses
        /// its scale.
        /// </summary>
        private GameObject Show_Obj;
        
        private tk2dSpriteAnimator orb_show_animator;
        
        private tk2dSpriteAnimator orb_animator;
        
        /// <summary>
        /// Score panel placed at the triggering player's seat anchor; Reset scales it to zero so
        /// Play can pop it in.
        /// </summary>
        private GameObject MainScore_Obj;
        
        private GameObject PaoBei_Obj;

        private GameObject Score_Obj;
        
        private UILabel PaoBei_Label;
        
        private UILabel Score_Label;
        
        private UILabel Score_Self_Label;
        
        private UILabel Score_Other_Label;
        
        private UILabel Rate_Label;
        
        private Transform  Rate_pos;
        
        private GameObject Fish_Obj;

        private Spine.Unity.SkeletonAnimation left_dragon;

        private Spine.Unity.SkeletonAnimation right_dragon;
        
        private Spine.Unity.SkeletonAnimation boom_animation;

        private Spine.Unity.SkeletonAnimation kuang_animation;
        
        /// <summary>
        /// Kill message for the current run; InitInfo, the dragon steps, the fish culling and
        /// Finished all read their amounts from it.
        /// </summary>
        private M2C_FishDie FishDie_Info;
        
        private Player player;

        public CoroutineManager CoroutineManager { get; private set; }

        private EPlayerPosition pos;

        private FishComponent fishComponent;

        private GameConfigComponent configComponent;

        /// <summary>
        /// Candidate fish for the clone kills, which CalcFinalFishs trims to the ones whose value
        /// fits the payout.
        /// </summary>
        private List<Fish> list;

        /// <summary>
        /// World positions of the four seat anchors, filled once by SetTarget and read by
        /// GetTarget.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerTarget { get; private set; }

        public Transform Boom_Pool;
        
        private Transform Boom_Point;

        /// <summary>
        /// Local positions of the Boom_Point children, one per explosion; Create_Boom needs at
        /// least 40 of them.
        /// </summary>
        private List<Vector3> first_point;

        /// <summary>
        /// Total multiplier, worked out once per run as SumGold / Fishes[0].Gold; it decides
        /// whether CrateBoom runs the second score tween.
        /// </summary>
        private long Rate;

        /// <summary>
        /// Multiplier shown in Rate_Label; it starts at 1 and each dragon attack adds values from
        /// Dragon.NormalIndex.
        /// </summary>
        private long Current_Rate;

        /// <summary>
        /// Running total that CalcFinalFishs uses to cap the kept fish.
        /// </summary>
        private long gold;

        /// <summary>
        /// Loop flag for MoveRate; CrateBoom clears it to stop the label circling.
        /// </summary>
        private bool isBeginMove;
        
        /// <summary>
        /// Radius vector that MoveRate rotates each frame; center_pos is the fixed point it
        /// circles.
        /// </summary>
        private Vector3 r;

        private Vector3 center_pos;


        public void Awake()
        {
            // Tries each prize bundle in order and instantiates the first one that holds this
            // asset.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; ++i)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i],
                    "InGameLightningDragonComponent", out UnityEngine.Object asset))
                {
                    GameObject = (GameObject) UnityEngine.Object.Instantiate(asset);
                    break;
                }
            }
            GameObject.AddComponent<ComponentView>().Component = this;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            this.fishComponent = Game.Scene.GetComponent<FishComponent>();
            this.trans = this.GameObject.transform;
            this.Show_Obj = this.trans.Find("Show").gameObject;
            this.orb_show_animator = Show_Obj.transform.Find("orb_show").GetComponent<tk2dSpriteAnimator>();
            this.orb_animator = Show_Obj.transform.Find("orb").GetComponent<tk2dSpriteAnimator>();
            this.MainScore_Obj = this.trans.Find("MainScore").gameObject;
            this.PaoBei_Obj = MainScore_Obj.transform.Find("paobei").gameObject;
            this.Score_Obj = MainScore_Obj.transform.Find("score").gameObject;
            this.PaoBei_Label = PaoBei_Obj.transform.Find("pb").GetComponent<UILabel>();
            this.Score_Self_Label = Score_Obj.transform.Find("score_self").GetComponent<UILabel>();
            this.Score_Other_Label = Score_Obj.transform.Find("score_other").GetComponent<UILabel>();
            this.Rate_Label = MainScore_Obj.transform.Find("Rate").GetComponent<UILabel>();
            this.Rate_pos = MainScore_Obj.transform.Find("Rate_Pos");
            this.Fish_Obj = this.trans.Find("Fish").gameObject;
            this.left_dragon = Fish_Obj.transform.Find("1").GetComponent<Spine.Unity.SkeletonAnimation>();
            this.right_dragon = Fish_Obj.transform.Find("2").GetComponent<Spine.Unity.SkeletonAnimation>();
            this.boom_animation = this.trans.Find("Boom").GetComponent<Spine.Unity.SkeletonAnimation>();
            this.kuang_animation = this.trans.Find("kuang").GetComponent<Spine.Unity.SkeletonAnimation>();
            this.Boom_Point = this.trans.Find("Boom_Point");
            this.Boom_Pool = this.trans.Find("Boom_Pool");
            this.PlayerTarget= new Dictionary<EPlayerPosition, Vector3>();
            this.first_point = new List<Vector3>();
            for (int i = 0; i < Boom_Point.childCount; i++)
            {
                first_point.Add(Boom_Point.GetChild(i).localPosition);
            }
            // This callback runs each time the orb_show clip completes; it is what moves the
            // sequence on past Play.
            orb_show_animator.AnimationCompleted = (obj, clip) =>
            {
                Orb_Show_Finished();
            };
            // Depths are set before SetTarget, because SetTarget ends by hiding the object.
            SetDepth();
            SetTarget();
        }

        private void SetDepth()
        {
            // Stacks the layers from back to front: flash, UI panel, dragons, orbs, then the
            // frame. The score panel uses a separate base so it sits above all of them.
            boom_animation.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.LightningDragon;
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.LightningDragon+1;
            left_dragon.GetComponent<MeshRenderer>().sortingOrder =  FishSortOrder.LightningDragon+2;
            right_dragon.GetComponent<MeshRenderer>().sortingOrder =  FishSortOrder.LightningDragon+2;
            orb_show_animator.transform.GetComponent<tk2dSprite>().SortingOrder =  FishSortOrder.LightningDragon+3;
            orb_animator.transform.GetComponent<tk2dSprite>().SortingOrder =  FishSortOrder.LightningDragon+3;
            kuang_animation.GetComponent<MeshRenderer>().sortingOrder =  FishSortOrder.LightningDragon+4;
            MainScore_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Boss_ZhuanPan+1;
        }

        public void SetTarget()
        {
            this.PlayerTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").position;
            this.PlayerTarget[EPlayerPosition.left_up] = trans.Find("left_up").position;
            this.PlayerTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").position;
            this.PlayerTarget[EPlayerPosition.right_up] = trans.Find("right_up").position;
            // Keeps the prefab hidden from Awake until StartPlay shows it.
            GameObject.SetActive(false);
        }

        public void Reset()
        {
            // Ends any sequence still running so no step from an earlier run fires after this.
            this.CoroutineManager.StopAllCoroutines();
            // Scales the frame's width to the screen's aspect ratio against 2.28; for example,
            // 1920x1080 gives 1.778 / 2.28 ≈ 0.78.
            kuang_animation.transform.localScale = new Vector3((float)Screen.width/(float)Screen.height/2.28f,1,1);
            this.MainScore_Obj.SetActive(false);
            this.PaoBei_Obj.SetActive(false);
            this.Score_Obj.SetActive(false);
            this.Show_Obj.SetActive(false);
            this.Fish_Obj.SetActive(false);
            this.Rate_Label.gameObject.SetActive(false);
            this.orb_show_animator.gameObject.SetActive(false);
            this.orb_animator.gameObject.SetActive(false);
            this.boom_animation.gameObject.SetActive(false); 
            this.kuang_animation.gameObject.SetActive(false);
            
            this.MainScore_Obj.transform.localScale = Vector3.zero;
            Show_Obj.transform.localScale = Vector3.one;
            this.Rate_Label.transform.localScale = Vector3.one;
            isBeginMove = false;
            GameObject.SetActive(false);
        }

        public void StartPlay(EPlayerPosition pos, M2C_FishDie info,Vector3 die_Pos)
        {
            this.pos = pos;
            // The player found here gets the score and decides which label shows, so it must exist
            // for the seat.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            FishDie_Info = info;
            // Reset hides the root object, so it is shown again only after the labels are filled.
            Reset();
            InitInfo(die_Pos);
            GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(Play());
        }

        private void InitInfo(Vector3 pos)
        {
            list = new List<Fish>();
            // Integer division; for example, SumGold 5000 over a first-fish Gold of 1000 gives
            // Rate 5. Fishes must be non-empty with a non-zero Gold.
            Rate = FishDie_Info.SumGold / FishDie_Info.Fishes[0].Gold;
    
            Show_Obj.transform.position = pos;
            PaoBei_Label.text = GoldHelper.ToAbbreviationNumber(FishDie_Info.Pb1B1);
            // Other players' wins use the score_other label and only one of the two labels is
            // visible; later tweens write to whichever was picked.
            Score_Label = player.InfoInGameUser.IsOtherPlayer? this.Score_Other_Label:this.Score_Self_Label;
            Score_Other_Label.gameObject.SetActive(player.InfoInGameUser.IsOtherPlayer);
            Score_Self_Label.gameObject.SetActive(!player.InfoInGameUser.IsOtherPlayer);
            Score_Label.text = "0";
            // The first PlayHit, from PlayBoom, therefore shows "x1" before any dragon adds to it.
            Current_Rate = 1;
        }

        private IEnumerator Play()
        {
            Show_Obj.SetActive(true);
            this.orb_show_animator.gameObject.SetActive(true);
            this.orb_show_animator.PlayFromFrame(0);
            MusicSoundComponent.Instance.PlaySound("sound_hw_orb");
            // Places the score panel at the seat's anchor, with the seats swapped when the view is
            // inverted.
            this.MainScore_Obj.transform.position = GetTarget();
            this.MainScore_Obj.SetActive(true);
            this.PaoBei_Obj.SetActive(true);
            // Overshoots to 1.2 over 0.33 s, then settles to 1 over 0.17 s.
            this.MainScore_Obj.transform.DOScale(1.2f, 0.33f);
            yield return new WaitForSeconds(0.33f);
            this.MainScore_Obj.transform.DOScale(1, 0.17f);
        }
        
        private Vector3 GetTarget()
        {
            Vector3 target;

            // With an inverted view each seat maps to the diagonally opposite anchor; right_up
            // falls into the last branch and maps to left_bottom.
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (pos == EPlayerPosition.left_bottom)
                {
                    target= PlayerTarget[EPlayerPosition.right_up];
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
                target = PlayerTarget[pos];
            }
            return target;
        }

        private void Orb_Show_Finished()
        {
            this.orb_show_animator.gameObject.SetActive(false);
            // Starts the looping orb at zero scale so StartMove can grow it to full size.
            this.orb_animator.transform.localScale = Vector3.zero;
            this.orb_animator.gameObject.SetActive(true);
            this.orb_animator.PlayFromFrame(0);
            CoroutineManager.StartCoroutine(StartMove());
        }

        /// <summary>
        /// The orb grows for 1 s, then flies to the world origin for 1 s, and only then does the
        /// dragon music and the flash begin.
        /// </summary>
        private IEnumerator StartMove()
        {
            this.orb_animator.transform.DOScale(1, 1);
            yield return new WaitForSeconds(1);
            this.Show_Obj.transform.DOMove(Vector3.zero, 1f);
            yield return new WaitForSeconds(1);
            MusicSoundComponent.Instance.PlayMusic("bg_dragon_fish");
            CoroutineManager.StartCoroutine(PlayBoom());
        }
        
        /// <summary>
        /// The flash and the first hit start together; the frame appears 0.367 s later, and the
        /// dragons start after 1.367 s in total.
        /// </summary>
        private IEnumerator PlayBoom()
        {
            this.boom_animation.gameObject.SetActive(true);
            this.boom_animation.Initialize(true);
            this.boom_animation.AnimationState.SetAnimation(0, "once_quanping", false);
            MusicSoundComponent.Instance.PlaySound("sound_lightningdragon_dian");
            CoroutineManager.StartCoroutine(PlayHit());
            yield return new WaitForSeconds(0.367f);
            this.kuang_animation.gameObject.SetActive(true);
            this.kuang_animation.Initialize(false);
            this.kuang_animation.AnimationState.SetAnimation(0, "loop_kuang", true);
            yield return new WaitForSeconds(1f);
            this.boom_animation.gameObject.SetActive(false);
            CoroutineManager.StartCoroutine(PlayDragon_1());
        }

        /// <summary>
        /// Each attack waits 1.0667 s before the multiplier increase and hit effect, then 1.1 s
        /// before the next step starts.
        /// </summary>
        private IEnumerator PlayDragon_1()
        {
            this.Fish_Obj.SetActive(true);
            this.left_dragon.gameObject.SetActive(true);
            this.right_dragon.gameObject.SetActive(false);
            this.left_dragon.Initialize(true);
            this.left_dragon.AnimationState.SetAnimation(0, "attack", false);
            yield return new WaitForSeconds(1.0667f);
            // Multipliers add up across the attacks: with NormalIndex values 2, 3, 1 and 4, the
            // label shows x1, x3, x6, then x11.
            this.Current_Rate += FishDie_Info.Dragon.NormalIndex[0];
            CoroutineManager.StartCoroutine(PlayHit());
            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit");
            yield return new WaitForSeconds(1.1f);
            CoroutineManager.StartCoroutine(PlayDragon_2());
        }

        private IEnumerator PlayDragon_2()
        {
            this.Fish_Obj.SetActive(true);
            this.right_dragon.gameObject.SetActive(true);
            this.left_dragon.gameObject.SetActive(false);
            this.right_dragon.Initialize(true);
            yield return null;
            this.right_dragon.AnimationState.SetAnimation(0, "attack", false);
            yield return new WaitForSeconds(1.0667f);
            this.Current_Rate += FishDie_Info.Dragon.NormalIndex[1];
            CoroutineManager.StartCoroutine(PlayHit());
            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit");
            yield return new WaitForSeconds(1.1f);
            CoroutineManager.StartCoroutine(PlayDragon_3());
        }

        private IEnumerator PlayDragon_3()
        {
            this.Fish_Obj.SetActive(true);
            this.right_dragon.gameObject.SetActive(true);
            this.left_dragon.gameObject.SetActive(true);
            this.right_dragon.Initialize(true);
            this.left_dragon.Initialize(true);
            yield return null;
            this.right_dragon.AnimationState.SetAnimation(0, "attack", false);
            this.left_dragon.AnimationState.SetAnimation(0, "attack", false);
            yield return new WaitForSeconds(1.0667f);
            // Both dragons strike together here, so indices 2 and 3 are added in one hit.
            this.Current_Rate +=FishDie_Info.Dragon.NormalIndex[2]+ FishDie_Info.Dragon.NormalIndex[3];
            CoroutineManager.StartCoroutine(PlayHit());
            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit");
            yield return new WaitForSeconds(1.1f);
            // The orb is hidden and the rate label starts circling while a second flash plays; the
            // explosions begin 1 s later.
            this.Show_Obj.gameObject.SetActive(false);
            isBeginMove = true;
            CoroutineManager.StartCoroutine(MoveRate());
            this.boom_animation.gameObject.SetActive(true);
            this.boom_animation.Initialize(true);
            this.boom_animation.AnimationState.SetAnimation(0, "once_quanping", false);
            MusicSoundComponent.Instance.PlaySound("sound_lightningdragon_dian");
            yield return new WaitForSeconds(1f);
            CoroutineManager.StartCoroutine(CrateBoom());
            yield return new WaitForSeconds(0.367f);
            this.boom_animation.gameObject.SetActive(false);
        }

        /// <summary>
        /// Shakes the camera, recentres the rate label at the world origin with the current
        /// multiplier, and pulses it and the orb to double size.
        /// </summary>
        private IEnumerator PlayHit()
        {
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit, 0.8f);
            this.Rate_Label.gameObject.SetActive(true);
            this.Rate_Label.transform.position = Vector3.zero;
            this.Rate_Label.text = "x" + Current_Rate.ToString();
            this.Show_Obj.transform.DOScale(2, 0.033f);
            this.Rate_Label.transform.DOScale(2, 0.033f);
            yield return new WaitForSeconds(0.2f);
            this.Show_Obj.transform.DOScale(1, 0.8f);
            this.Rate_Label.transform.DOScale(1, 0.8f);
        }

        /// <summary>
        /// Timed from its start: explosions at 0 s and 0.5 s, clone kills at 1 s, and the label
        /// stops circling at 6.5 s. The label reaches Rate_pos at 8 s and is hidden at 8.2 s.
        /// </summary>
        private IEnumerator CrateBoom()
        {
            Create_Boom();
            yield return new WaitForSeconds(0.5f);
            Create_Boom();
            yield return new WaitForSeconds(0.5f);
            CoroutineManager.StartCoroutine(CreateCloneFish());
            yield return new WaitForSeconds(5.5f);
            this.isBeginMove = false;
            Rate_Label.transform.DOLocalMove(Rate_pos.localPosition, 1.5f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(1.7f);
            this.Rate_Label.gameObject.SetActive(false);
            // The first tween, from CreateCloneFish, ends at Fishes[0].Gold; only when Rate
            // exceeds 1 does a second tween carry it up to SumGold.
            if (Rate > 1)
            {
                TweenScore(FishDie_Info.Fishes[0].Gold,FishDie_Info.SumGold);
                yield return new WaitForSeconds(3.5f);
            }
            else
            {
                yield return new WaitForSeconds(1.5f);
            }
            CoroutineManager.StartCoroutine(Finished());
        }

        private void Create_Boom()
        {
            // Fires one pooled explosion at each of the first 40 Boom_Point positions.
            for (int i = 0; i < 40; i++)
            {
                Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetLightningDragon_Boom().Play(first_point[i]);
            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_lightningdragon_boom");
        }

        /// <summary>
        /// Keeps fish in list order while the running total of config rate times Pb1B1 stays at or
        /// below Fishes[0].Gold. With a cap of 1000, Pb1B1 10 and rates 30, 40, 50, the totals are
        /// 300, 700, 1200, so only the first two fish stay.
        /// </summary>
        private void CalcFinalFishs()
        {
            gold = 0;
            List<Fish> new_list = new List<Fish>();
            for (int i = 0; i < list.Count; i++)
            {
                // The total includes the fish that breaks the cap, so gold can end above it.
                gold += (configComponent.Get(typeof(FishHwConfig), (int) list[i].FishInfo.FishBase.Id) as FishHwConfig).rate*FishDie_Info.Pb1B1;
                if (gold > FishDie_Info.Fishes[0].Gold)
                {
                    break;
                }
                new_list.Add(list[i]);
            }
            list = new_list;
        }

        private IEnumerator  CreateCloneFish()
        {
            // Adds to the list that InitInfo created empty for this run.
            list.AddRange(fishComponent.GetActiveFishIdsByBullAwake());
            CalcFinalFishs();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FishInfo != null)
                {
                    // Each kept fish is killed through its clone, found by instance id.
                    Fish fish = fishComponent.GetCloneFish(list[i].FishInfo.FishInstanceID);
                    FishHwConfig config = configComponent.Get(typeof(FishHwConfig), (int) list[i].FishInfo.FishBase.Id) as FishHwConfig;
                    long gold = config.rate * FishDie_Info.Pb1B1;
                    // Only fish whose base id is below 14 get the die call and its gold award.
                    if (fish.FishInfo.FishBase.Id < 14)
                    {
                        (fish.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(this.player.PlayerPosition,
                            gold,true);
                    }
                }
            }
            
            // Starts 1 s into CrateBoom, so this 2 s tween runs from 4.5 s to 6.5 s and ends as
            // the rate label starts its move.
            yield return new WaitForSeconds(3.5f);
            TweenScore(0,FishDie_Info.Fishes[0].Gold);
            kuang_animation.gameObject.SetActive(false);
        }

        /// <summary>
        /// The getter only supplies the start value, since baseScore is never written. The setter
        /// formats each step into the chosen score label, from base_gold to gold over 2 s.
        /// </summary>
        private void TweenScore(long base_gold, long gold)
        {
            this.Score_Obj.SetActive(true);
            // The coin sound plays only for the local player; the score sound plays for every
            // player.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in");
            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_zhuanpan_addscore_1");
            double baseScore = base_gold;
            DOTween.To(() => baseScore, (value) =>
            {
                Score_Label.text = GoldHelper.ToCommasNumber((long) value);
            }, gold, 2).SetEase(Ease.Linear);
        }
        
        private IEnumerator MoveRate()
        {
            // The label circles with radius 40 around a point 40 units to the right of its start.
            // At 240 degrees a second it makes one full turn every 1.5 s.
            r = new Vector3(40f, 0, 0);
            center_pos = Rate_Label.transform.localPosition + r;
            while (isBeginMove)
            {
                // Scaling by deltaTime keeps the turning speed the same whatever the frame rate.
                r = Quaternion.AngleAxis(240f*Time.deltaTime, Vector3.back) * r;
                Rate_Label.transform.localPosition = center_pos + r;
                yield return null;
            }
        }

        private IEnumerator Finished()
        {
            // Pulses the panel to 1.1, then shrinks it to zero over 0.3 s in total, before the
            // score is credited.
            this.MainScore_Obj.transform.DOScale(1.1f, 0.13f);
            yield return new WaitForSeconds(0.13f);
            this.MainScore_Obj.transform.DOScale(0, 0.17f);
            yield return new WaitForSeconds(0.17f);
            // Credits the whole SumGold at once; the tweens before it only change the label.
            player.AddScore(FishDie_Info.SumGold);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                FishHelper.RequestAckAward(FishDie_Info.AwardNoticeId);
            }
            // The big-win check gets the multiplier SumGold / Pb1B1, so Pb1B1 must be non-zero.
            if (!player.InfoInGameUser.IsOtherPlayer && FishHelper.GetIsBigWin_Hw(EDie_FishType.LightningDragon, FishDie_Info.SumGold/FishDie_Info.Pb1B1))
            {
                Game.EventSystem.Run("Show_GoodEvaluate");
            }
            Reset();
            // Brings back the background music that StartMove replaced with the dragon track.
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
        }

        public void OtherPlayerLeave(EPlayerPosition pos)
        {
             // Aborts only when the leaving seat owns the visible sequence.
             if (player != null && this.player.PlayerPosition == pos && this.GameObject.activeSelf)
             {
                 Reset();
                 Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
             }
        }
    }

    [ObjectSystem]
    public class InGameThunderComponentAwakeSystem : AwakeSystem<InGameThunderComponent>
    {
        /// <summary>
        /// Passes the framework's awake event on to the component's own Awake method.
        /// </summary>
        public override void Awake(InGameThunderComponent self)
        {
            self.Awake();
        }
    }
}
