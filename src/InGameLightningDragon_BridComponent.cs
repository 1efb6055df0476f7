/*
 * Plays the full-screen lightning dragon win show for one player and then hands the total win to
 * that player's award display. StartPlay resets the view, derives Rate from the fish-die message
 * and starts a chain of coroutines, each starting the next: Play, PlayBoom, three PlayDragon
 * stages that raise Current_Rate through PlayHit, then MoveRate alongside CrateBoom. CrateBoom
 * spawns pooled bursts and coins, counts up the score and calls Finished, whose score tween ends
 * in _Finished, which awards SumGold and calls Reset. All coroutines run on one CoroutineManager,
 * so Reset stopping them cancels a show at any point, as OtherPlayerLeave does.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;
using Spine;
using Spine.Unity;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the ET awake event with its GameObject argument to the burst item's
    /// Awake(GameObject).
    /// </summary>
    [ObjectSystem]
    public class Item_LightningDragon_Boom_BridComponentAwakeSystem : AwakeSystem<Item_LightningDragon_Boom_BridComponent, GameObject>
    {
        public override void Awake(Item_LightningDragon_Boom_BridComponent self, GameObject a)
        {
            self.Awake(a);
        }
    }

    /// <summary>
    /// 闪电龙
    /// </summary>
    public class InGameLightningDragon_BridComponent : Component
    {
        private Transform trans;
        //Main
        private GameObject main_Obj;
        private GameObject score_bg_Obj;  //得分背面
        private tk2dSpriteAnimator orb_animator;

        private UILabel Score_Label;
        private UILabel Rate_Label;    //倍率
        private Transform Rate_pos;
        private SkeletonAnimation boom_animation;
        private SkeletonAnimation kuang_animation;

        //龙
        private GameObject Fish_Obj;
        private SkeletonAnimation left_dragon;
        private SkeletonAnimation right_dragon;

        private M2C_FishDie FishDie_Info;
        private Player player;
        private EPlayerPosition pos;

        private GameConfigComponent configComponent;

        /// <summary>
        /// Score fly-to positions keyed by seat, filled one frame after Awake by SetTarget; reading
        /// them through GetTarget before then throws a missing-key exception.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerTarget { get; private set; }
        public Transform Boom_Pool;
        private Transform Boom_Point;
        /// <summary>
        /// Local positions of Boom_Point's children, captured once in Awake and used by Create_Boom
        /// as the 40 burst spots.
        /// </summary>
        private List<Vector3> first_point;

        private long Rate;  //打死的鱼的总价值 / 产生鱼币的鱼的价值
        /// <summary>
        /// Multiplier shown on Rate_Label; starts at 1 in InitInfo and grows as each dragon stage
        /// adds its NormalIndex entries.
        /// </summary>
        private long Current_Rate;
        private FishPrefabManagerComponent fishPrefabManager;
        private TweenPosition score_tweenPosition;

        public CoroutineManager CoroutineManager { get; private set; }

        /// <summary>
        /// Keeps MoveRate's orbit loop alive; set true in PlayDragon_3 and cleared by CrateBoom or
        /// Reset.
        /// </summary>
        private bool isBeginMove;
        /// <summary>
        /// Rotating offset and fixed centre that MoveRate uses to circle Rate_Label.
        /// </summary>
        private Vector3 r;
        private Vector3 center_pos;

        /// <summary>
        /// Builds the view from the boss UI prefab and caches its child objects. The finish handler
        /// is attached to the score tween only here, so every later PlayForward from Finished leads
        /// to _Finished without registering it again.
        /// </summary>
        public void Awake()
        {
            GameObject prefab = Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishInGameBossUIName, "InGameLightningDragonComponent") as GameObject;
            GameObject = UnityEngine.Object.Instantiate(prefab);
            GameObject.AddComponent<ComponentView>().Component = this;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();

            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();

            trans = GameObject.transform;

            this.main_Obj = trans.Find("main").gameObject;
            this.orb_animator = this.main_Obj.transform.Find("orb_center").GetComponent<tk2dSpriteAnimator>();
            this.score_bg_Obj = main_Obj.transform.Find("score_bg").gameObject;
            this.score_tweenPosition = this.score_bg_Obj.GetComponent<TweenPosition>();
            Score_Label = score_bg_Obj.transform.Find("Label").GetComponent<UILabel>();
            Rate_Label = main_Obj.transform.Find("Rate").GetComponent<UILabel>();
            Rate_pos = main_Obj.transform.Find("Rate_Pos");

            Fish_Obj = trans.Find("Fish").gameObject;
            left_dragon = Fish_Obj.transform.Find("1").GetComponent<SkeletonAnimation>();
            right_dragon = Fish_Obj.transform.Find("2").GetComponent<SkeletonAnimation>();

            boom_animation = trans.Find("Boom").GetComponent<SkeletonAnimation>();
            kuang_animation = trans.Find("kuang").GetComponent<SkeletonAnimation>();

            Boom_Point = trans.Find("Boom_Point");
            Boom_Pool = trans.Find("Boom_Pool");

            PlayerTarget = new Dictionary<EPlayerPosition, Vector3>();

            first_point = new List<Vector3>();
            // The child count decides how many burst spots exist; Create_Boom indexes 0 to 39, so
            // fewer than 40 children makes it throw.
            for (int i = 0; i < Boom_Point.childCount; i++)
            {
                first_point.Add(Boom_Point.GetChild(i).localPosition);
            }

            score_tweenPosition.AddOnFinished(OnTweenPositionFinished);

            SetDepth();

            // SetTarget, not Awake, fills PlayerTarget and hides the object, one frame later.
            CoroutineManager.StartCoroutine(SetTarget());
        }

        /// <summary>
        /// Stacks the layers from back to front: burst effect at +5, both dragons at +6, the orb at
        /// +7 and the frame at +8 above BossUI_Lower, with the whole panel just under BossUI_High.
        /// </summary>
        private void SetDepth()
        {
            boom_animation.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI_Lower + 5;

            left_dragon.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI_Lower + 6;
            right_dragon.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI_Lower + 6;

            orb_animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI_Lower + 7;

            kuang_animation.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI_Lower + 8;

            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI_High - 1;
        }

        public IEnumerator SetTarget()
        {
            // Waits one frame before reading the seat markers, then hides the whole view.
            yield return null;
            this.PlayerTarget[EPlayerPosition.left_bottom] = this.trans.Find("left_bottom").localPosition;
            this.PlayerTarget[EPlayerPosition.left_up] = this.trans.Find("left_up").localPosition;
            this.PlayerTarget[EPlayerPosition.right_bottom] = this.trans.Find("right_bottom").localPosition;
            this.PlayerTarget[EPlayerPosition.right_up] = this.trans.Find("right_up").localPosition;

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Returns where the score badge flies for a seat. When the seat layout is inverted, each
        /// seat maps to its diagonal opposite, e.g. left_bottom to right_up; right_up and any other
        /// value fall to the default and map to left_bottom.
        /// </summary>
        public Vector3 GetTarget(EPlayerPosition pos)
        {
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                switch (pos)
                {
                    case EPlayerPosition.left_bottom:
                        return this.PlayerTarget[EPlayerPosition.right_up];
                    case EPlayerPosition.right_bottom:
                        return this.PlayerTarget[EPlayerPosition.left_up];
                    case EPlayerPosition.left_up:
                        return this.PlayerTarget[EPlayerPosition.right_bottom];
                    default:
                        return this.PlayerTarget[EPlayerPosition.left_bottom];
                }
            }
            else
            {
                return this.PlayerTarget[pos];
            }
        }

        /// <summary>
        /// Returns every part to its pre-show state and stops all coroutines, which cancels a show
        /// in progress at any stage.
        /// </summary>
        public void Reset()
        {
            CoroutineManager.StopAllCoroutines();
            // Stretches the frame horizontally to the screen's aspect ratio relative to 2.28; e.g.
            // 1920x1080 gives 1.778 / 2.28 ≈ 0.78.
            this.kuang_animation.transform.localScale = new Vector3((float)Screen.width / Screen.height / 2.28f, 1, 1);
            this.main_Obj.SetActive(false);
            this.score_bg_Obj.transform.localScale = Vector3.one;
            this.score_bg_Obj.SetActive(false);
            this.Fish_Obj.SetActive(false);
            this.Rate_Label.gameObject.SetActive(false);
            this.orb_animator.gameObject.SetActive(false);
            this.boom_animation.gameObject.SetActive(false);
            this.kuang_animation.gameObject.SetActive(false);
            // Zero scale lets Play grow main_Obj from nothing to full size.
            this.main_Obj.transform.localScale = Vector3.zero;
            // Puts the label back at its origin so MoveRate's next orbit centre is computed from
            // the same spot.
            this.Rate_Label.transform.localPosition = Vector3.zero;
            this.isBeginMove = false;
            GameObject.SetActive(false);
        }

        /// <summary>
        /// Starts the show for the seat that killed the dragon. Reset runs after the fields are set
        /// and before InitInfo, so a show already running is cancelled first; the score badge then
        /// starts at (0, -140) and its tween is aimed at the seat's target.
        /// </summary>
        public void StartPlay(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            FishDie_Info = info;
            Reset();
            InitInfo();

            this.score_bg_Obj.transform.localPosition = new Vector3(0f, -140f, 0f);
            this.score_tweenPosition.ResetToBeginning();
            this.score_tweenPosition.to = GetTarget(pos);

            GameObject.SetActive(true);

            CoroutineManager.StartCoroutine(Play());
        }

        /// <summary>
        /// Rate uses integer division, e.g. SumGold 5000 over a fish gold of 1000 gives 5, and 4500
        /// over 1000 gives 4; a fish gold of 0 throws, and Fishes must hold at least one entry.
        /// </summary>
        private void InitInfo()
        {
            this.Rate = FishDie_Info.SumGold / FishDie_Info.Fishes[0].Gold;
            this.Score_Label.text = "0";
            this.Current_Rate = 1;
        }

        /// <summary>
        /// Opens the show: grows the main panel over one second with the orb playing, starts the
        /// dragon music, then hands over to PlayBoom.
        /// </summary>
        private IEnumerator Play()
        {
            this.main_Obj.SetActive(true);
            this.orb_animator.transform.localScale = Vector3.one;
            this.orb_animator.gameObject.SetActive(true);
            this.orb_animator.PlayFromFrame(0);
            this.main_Obj.transform.DOScale(1f, 1f);
            yield return new WaitForSeconds(1f);
            MusicSoundComponent.Instance.PlayMusic("bg_dragon_fish");

            this.CoroutineManager.StartCoroutine(PlayBoom());
        }

        /// <summary>
        /// Plays the first full-screen burst and the first hit at x1 together, shows the looping
        /// frame after 0.367 s and, one second later, starts the first dragon.
        /// </summary>
        private IEnumerator PlayBoom()
        {
            boom_animation.gameObject.SetActive(true);
            boom_animation.Initialize(true);
            this.boom_animation.AnimationState.SetAnimation(0, "once_quanping", false);
            MusicSoundComponent.Instance.PlaySound("sound_lightningdragon_dian");
            this.CoroutineManager.StartCoroutine(PlayHit());
            yield return new WaitForSeconds(0.367f);

            kuang_animation.gameObject.SetActive(true);
            kuang_animation.Initialize(false);
            this.kuang_animation.AnimationState.SetAnimation(0, "loop_kuang", true);

            yield return new WaitForSeconds(1f);

            boom_animation.gameObject.SetActive(false);
            this.CoroutineManager.StartCoroutine(PlayDragon_1());
        }

        /// <summary>
        /// Shakes the camera, writes Current_Rate as "x" plus the number and punches main_Obj up to
        /// double size in 0.033 s before easing it back over 0.8 s. It runs alongside its caller,
        /// which does not wait for it.
        /// </summary>
        private IEnumerator PlayHit()
        {
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit, 0.8f);
            this.Rate_Label.gameObject.SetActive(true);
            this.Rate_Label.text = "x" + Current_Rate.ToString();
            this.main_Obj.transform.DOScale(2f, 0.033f);
            yield return new WaitForSeconds(0.2f);
            this.main_Obj.transform.DOScale(1f, 0.8f);
        }

        /// <summary>
        /// The left dragon attacks alone; after its 1.0667 s animation the multiplier gains
        /// NormalIndex[0].
        /// </summary>
        private IEnumerator PlayDragon_1()
        {
            this.Fish_Obj.SetActive(true);
            this.left_dragon.gameObject.SetActive(true);
            this.right_dragon.gameObject.SetActive(false);
            this.left_dragon.Initialize(true);
            left_dragon.AnimationState.SetAnimation(0, "attack", false);
            yield return new WaitForSeconds(1.0667f);

            this.Current_Rate += FishDie_Info.Dragon.NormalIndex[0];
            this.CoroutineManager.StartCoroutine(PlayHit());
            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit");
            yield return new WaitForSeconds(1.1f);

            this.CoroutineManager.StartCoroutine(PlayDragon_2());

        }

        /// <summary>
        /// The right dragon attacks alone and adds NormalIndex[1].
        /// </summary>
        private IEnumerator PlayDragon_2()
        {
            this.Fish_Obj.SetActive(true);
            this.right_dragon.gameObject.SetActive(true);
            this.left_dragon.gameObject.SetActive(false);

            this.right_dragon.Initialize(true);
            yield return null;
            right_dragon.AnimationState.SetAnimation(0, "attack", false);
            yield return new WaitForSeconds(1.0667f);

            Current_Rate += FishDie_Info.Dragon.NormalIndex[1];
            this.CoroutineManager.StartCoroutine(PlayHit());
            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit");
            yield return new WaitForSeconds(1.1f);
            this.CoroutineManager.StartCoroutine(PlayDragon_3());


        }

        /// <summary>
        /// Both dragons attack together and add NormalIndex[2] plus NormalIndex[3], so NormalIndex
        /// needs at least four entries; with {2, 3, 1, 4} the label reads x1, x3, x6 and finally
        /// x11.
        /// </summary>
        private IEnumerator PlayDragon_3()
        {
            this.Fish_Obj.SetActive(true);
            this.right_dragon.gameObject.SetActive(true);
            this.left_dragon.gameObject.SetActive(true);

            this.right_dragon.Initialize(true);
            this.left_dragon.Initialize(true);
            yield return null;
            right_dragon.AnimationState.SetAnimation(0, "attack", false);
            left_dragon.AnimationState.SetAnimation(0, "attack", false);
            yield return new WaitForSeconds(1.0667f);

            Current_Rate += (FishDie_Info.Dragon.NormalIndex[2] + FishDie_Info.Dragon.NormalIndex[3]);
            this.CoroutineManager.StartCoroutine(PlayHit());
            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit");
            yield return new WaitForSeconds(1.1f);

            // Starts the label orbit, then a second full-screen burst; CrateBoom begins one second
            // into it, and the burst is hidden 0.367 s after that.
            this.isBeginMove = true;
            this.CoroutineManager.StartCoroutine(MoveRate());

            this.boom_animation.gameObject.SetActive(true);
            this.boom_animation.Initialize(true);
            this.boom_animation.AnimationState.SetAnimation(0, "once_quanping", false);
            MusicSoundComponent.Instance.PlaySound("sound_lightningdragon_dian");
            yield return new WaitForSeconds(1f);
            this.CoroutineManager.StartCoroutine(CrateBoom());
            yield return new WaitForSeconds(0.367f);

            this.boom_animation.gameObject.SetActive(false);

        }

        /// <summary>
        /// Circles Rate_Label at 240 degrees per second, one turn every 1.5 s, with radius 20
        /// around a point 20 units right of where it stood, so the path passes through the start
        /// point; the loop ends once isBeginMove is false.
        /// </summary>
        private IEnumerator MoveRate()
        {
            r = new Vector3(20, 0, 0);
            center_pos = Rate_Label.transform.localPosition + r;
            while (isBeginMove)
            {
                r = Quaternion.AngleAxis(240f * Time.deltaTime, Vector3.back) * r;
                Rate_Label.transform.localPosition = center_pos + r;
                yield return null;
            }
        }

        /// <summary>
        /// Drives the ending: two waves of 40 bursts half a second apart, the coins, a count-up
        /// from 0 to the fish's own gold, then the label moving to Rate_pos and being hidden. Only
        /// when Rate exceeds 1 does a second count-up run from the fish gold to SumGold, with 3.5 s
        /// allowed for the 2 s tween; otherwise it waits 1.5 s before Finished.
        /// </summary>
        private IEnumerator CrateBoom()
        {
            Create_Boom();
            yield return new WaitForSeconds(0.5f);
            Create_Boom();
            yield return new WaitForSeconds(0.5f);
            CreateCoinAndScore();
            yield return new WaitForSeconds(2.9f);
            this.TweenScore(0, FishDie_Info.Fishes[0].Gold);
            yield return new WaitForSeconds(0.5f);
            MusicSoundComponent.Instance.PlaySound("sound_lw_jb_shou");
            yield return new WaitForSeconds(1.9f);
            isBeginMove = false;
            Rate_Label.transform.DOLocalMove(Rate_pos.localPosition, 1.5f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1.7f);
            Rate_Label.gameObject.SetActive(false);

            if (Rate > 1)
            {
                this.TweenScore(FishDie_Info.Fishes[0].Gold, FishDie_Info.SumGold);
                yield return new WaitForSeconds(3.5f);
            }
            else
            {
                yield return new WaitForSeconds(1.5f);
            }

            Finished();
        }

        /// <summary>
        /// Spawns one coin group per coin config id chosen by CalcDieFish. Each group starts at a
        /// random position, moves toward the origin, is worth Pb1B1 times that config's rate and
        /// belongs to the current player.
        /// </summary>
        public void CreateCoinAndScore()
        {
            List<int> die_list = CalcDieFish();

            for (int i = 0; i < die_list.Count; i++)
            {
                FishCoinConfig fishCoinConfig = configComponent.Get(typeof(FishCoinConfig), die_list[i]) as FishCoinConfig;

                Vector3 self_target = fishPrefabManager.GetRandomCoinPos();
                Vector3 target = Vector3.zero;
                player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(self_target, target, FishDie_Info.Pb1B1 * fishCoinConfig.rate, fishCoinConfig.coinNum,
                    FishHelper.GetCoinType(FishDie_Info.PlayerId), FishDie_Info.Pb1B1, ECoinFromType.CommonBoss);

            }

            MusicSoundComponent.Instance.PlaySound("sound_boss_coin");

        }

        /// <summary>
        /// Draws up to 30 coin config ids from 5 to 18, since Random.Range excludes the upper bound
        /// on ints, and keeps only those whose running value stays below the fish's gold. E.g.
        /// Pb1B1 10, fish gold 1000 and rates 30, 40, 50 give totals 300, 700, 1200: the third draw
        /// stops the loop, leaving two ids. The list is empty if the first draw already reaches the
        /// gold.
        /// </summary>
        private List<int> CalcDieFish()
        {
            long total = 0;
            List<int> die_list = new List<int>();
            for (int i = 0; i < 30; i++)
            {
                int randomValue = UnityEngine.Random.Range(5, 19);
                total += (configComponent.Get(typeof(FishCoinConfig), randomValue) as FishCoinConfig).rate * FishDie_Info.Pb1B1;
                if (total >= FishDie_Info.Fishes[0].Gold)
                {
                    break;
                }
                die_list.Add(randomValue);
            }

            return die_list;
        }

        /// <summary>
        /// Counts Score_Label up linearly from base_gold to gold over 2 s with comma grouping, and
        /// keeps the stoppable count sound playing until the tween completes.
        /// </summary>
        private void TweenScore(long base_gold, long gold)
        {
            this.score_bg_Obj.SetActive(true);
            MusicSoundComponent.Instance.PlayCanStopSound("sound_fish_bigwin_addScore");
            double baseScore = base_gold;
            DOTween.To(() => baseScore, value =>
            {
                this.Score_Label.text = GoldHelper.ToCommasNumber((long)value);
            }, gold, 2f).SetEase(Ease.Linear).onComplete = () =>
            {
                MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
            };
        }

        /// <summary>
        /// Takes 40 burst items from the shared pool and plays one at each captured Boom_Point
        /// position; each item returns itself to the pool when its animation ends.
        /// </summary>
        private void Create_Boom()
        {

            for (int i = 0; i < 40; i++)
            {
                FishDieBoomEffectComponent poolComponent = Game.Scene.GetComponent<FishDieBoomEffectComponent>();
                Item_LightningDragon_Boom_BridComponent item = poolComponent.GetLightningDragon_Boom();
                item.Play(this.first_point[i]);

            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_lightningdragon_boom");

        }

        /// <summary>
        /// Sends the score badge to the player's seat; the finish handler added in Awake continues
        /// the show in _Finished.
        /// </summary>
        private void Finished()
        {
            this.orb_animator.gameObject.SetActive(false);
            score_tweenPosition.PlayForward();
        }

        private void OnTweenPositionFinished()
        {
            this.CoroutineManager.StartCoroutine(_Finished());
        }

        /// <summary>
        /// Pulses the badge to 1.3 and then shrinks it to zero, hands SumGold to the award display
        /// of the player at the stored seat, restores the background music and resets the view.
        /// </summary>
        private IEnumerator _Finished()
        {
            this.score_bg_Obj.transform.DOScale(1.3f, 0.3f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.3f);
            this.score_bg_Obj.transform.DOScale(0f, 0.3f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.3f);

            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos).GetComponent<FishAwardComponent>()
                .PlayBossZhuanPan(FishDie_Info.SumGold, EDie_FishType.Lightning_Dragon, FishDie_Info.AwardNoticeId, FishDie_Info.PlayerId, false);

            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            Reset();
        }

        /// <summary>
        /// Cancels the show only when the leaving seat belongs to the player it is playing for and
        /// the view is visible, and also silences the count sound, which Reset does not stop.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if (player != null && player.PlayerPosition == pos && GameObject.activeSelf)
            {
                Reset();
                MusicSoundComponent.Instance.StopCanStopSound("sound_fish_bigwin_addScore");
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            }
        }
    }
}
