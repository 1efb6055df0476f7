/*
 * Runs a pooled boss-kill reward sequence for one player. An orb at the kill point turns into a
 * rate badge that flies to the player's centre anchor, and a centre panel counts up the first
 * fish's gold. When the total is more than one multiple of that gold, a ten-slot reel spins and
 * stops on a slot tied to the multiple before the full total is counted. FlyRate starts the
 * sequence, and coroutines on CoroutineManager hand off step by step, while Update drives the reel
 * and links the top bar, side bolts and bottom bar to the font scale. Both ending coroutines
 * credit the player, Reset and return to the pool.
 */
using System.Collections;
using ETModel;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

namespace ETHotfix
{
    public class Item_VampireComponent : Component
    {
        private Transform trans;
        /// <summary>
        /// Host for every step coroutine, so that Reset can cancel a whole running sequence with a
        /// single StopAllCoroutines.
        /// </summary>
        public CoroutineManager CoroutineManager { get; private set; }

        //Rame Info
        GameObject Rate_Obj;
        /// <summary>
        /// Child "rate" of Rate_Obj: the outer object is placed at the kill point and flown, while
        /// this child carries the scale, bob and wobble.
        /// </summary>
        GameObject rate_Obj;
        GameObject rate_bg_Obj;
        GameObject cannon_Rate_Obj;
        TweenAlpha Rate_TweenAlpha;
        TweenAlpha cannon_Rate_TweenAlpha;
        UILabel boss_Rate_Label;
        UILabel cannon_Rate_Label;
        /// <summary>
        /// Only the y value (65) is read, as the local height the badge settles at after its
        /// flight.
        /// </summary>
        Vector3 FlyPos;//飛行座標
        private tk2dSpriteAnimator orb_show_Animator;//特效動畫元件

        //Center Info
        GameObject center_Obj;
        GameObject top_Obj;
        GameObject bottom_Obj;
        GameObject dian_Left_Obj;
        GameObject dian_Right_Obj;
        private UISprite dian_Left_Sprite;
        private UISprite dian_Right_Sprite;
        UISpriteAnimation dian_Left_SpriteAnimation;
        UISpriteAnimation dian_Right_SpriteAnimation;
        UILabel total_Score_Label;
        GameObject font_Obj;
        UISprite font_Sprite;
        UISpriteAnimation center_boom_SpriteAnimation;//這個主要是要特效給除影用
        TweenAlpha center_TweenAlpha;
        /// <summary>
        /// When true, Update derives the bolt heights and the bottom bar position from the top
        /// bar's y.
        /// </summary>
        bool isBeginUpdate_Dian = false;
        /// <summary>
        /// When true, Update derives the top bar's y from the font scale.
        /// </summary>
        bool isBeginUpdate_Top = false;

        //MainScore Info
        GameObject mainScore_Obj;
        GameObject vampire_Obj;
        GameObject boom_Obj;
        GameObject superWin_Obj;
        TweenAlpha mainScore_TweenAlpha;
        UISpriteAnimation boom_SpriteAnimation;//這個主要是要除影特效動畫用

        //大廳會變更位置所以目標要重新找
        Dictionary<EPlayerPosition, Vector3> MainScore_Target;
        /// <summary>
        /// Anchors read from the "_1" children; they are used for the centre panel, font, scroll
        /// and the badge's flight target.
        /// </summary>
        Dictionary<EPlayerPosition, Vector3> Center_Target;

        //Scroll Info
        GameObject scroll_Obj;
        TweenAlpha scroll_TweenAlpha;
        GameObject item_Obj;
        /// <summary>
        /// The ten reel slots; list index i holds child item_(i+1).
        /// </summary>
        List<GameObject> items;
        List<UISprite> items_Sprite;
        TweenAlpha item_TweenAlpha;
        private UISpriteAnimation orb_SpriteAnimation;//结果中心特效动画
        //滚动的时候,前后速度不同
        float Speed = 3900;
        /// <summary>
        /// Seconds spent in the Start phase; rerolled between 4 and 5 per run.
        /// </summary>
        float ScrollTime = 5;
        /// <summary>
        /// Seconds of End phase before a slot may stop; rerolled between 3 and 4 per run.
        /// </summary>
        float DelayTime = 3; //延遲後期速度
        private M2C_FishDie FishDie_Info;
        private Player player;
        private EPlayerPosition pos;
        /// <summary>
        /// SumGold divided by the first fish's gold, with integer division.
        /// </summary>
        private long Rate;
        /// <summary>
        /// Slot the reel stopped on; ScrollFinal highlights it.
        /// </summary>
        int FinalIndex;
        /// <summary>
        /// Slots allowed to stop the reel: two per multiple, five apart.
        /// </summary>
        List<int> FinalindexList;
        /// <summary>
        /// Only Start and End move the reel in Update; any other value leaves it still.
        /// </summary>
        E_Vampire_State State;
        InGameHw_BossEffectPoolComponent PoolComponent;

        UIPanel MainPanel;
        UIPanel ScrollPanel;

        public void Awake(GameObject gameObject)
        {
            this.GameObject = gameObject;
            this.GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            CoroutineManager = GameObject.AddComponent<CoroutineManager>();

            PoolComponent = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>();

            Rate_Obj = trans.Find("Rate").gameObject;
            rate_Obj = Rate_Obj.transform.Find("rate").gameObject;
            orb_show_Animator = Rate_Obj.transform.Find("orb_show").GetComponent<tk2dSpriteAnimator>();

            rate_bg_Obj = rate_Obj.transform.Find("bg").gameObject;
            cannon_Rate_Obj = rate_Obj.transform.Find("Cannon_Rate").gameObject;
            Rate_TweenAlpha = rate_Obj.GetComponent<TweenAlpha>();
            cannon_Rate_TweenAlpha = cannon_Rate_Obj.GetComponent<TweenAlpha>();
            boss_Rate_Label = rate_Obj.transform.Find("bg/Boss_Rate_Label").GetComponent<UILabel>();
            cannon_Rate_Label = cannon_Rate_Obj.transform.Find("Cannon_Rate_Label").GetComponent<UILabel>();

            center_Obj = trans.Find("Center").gameObject;
            top_Obj = center_Obj.transform.Find("Top").gameObject;
            bottom_Obj = center_Obj.transform.Find("Bottom").gameObject;
            dian_Left_Obj = center_Obj.transform.Find("Dian_Left").gameObject;
            dian_Right_Obj = center_Obj.transform.Find("Dian_Right").gameObject;
            dian_Left_Sprite = dian_Left_Obj.GetComponent<UISprite>();
            dian_Right_Sprite = dian_Right_Obj.GetComponent<UISprite>();
            dian_Left_SpriteAnimation = dian_Left_Obj.GetComponent<UISpriteAnimation>();
            dian_Right_SpriteAnimation = dian_Right_Obj.GetComponent<UISpriteAnimation>();
            total_Score_Label = top_Obj.transform.Find("Label").GetComponent<UILabel>();

            font_Obj = trans.Find("Font").gameObject;
            font_Sprite = font_Obj.GetComponent<UISprite>();

            center_boom_SpriteAnimation = center_Obj.transform.Find("boom").GetComponent<UISpriteAnimation>();
            center_TweenAlpha = center_Obj.GetComponent<TweenAlpha>();

            mainScore_Obj = trans.Find("MainScore").gameObject;
            vampire_Obj = mainScore_Obj.transform.Find("vampire").gameObject;
            superWin_Obj = mainScore_Obj.transform.Find("superWin").gameObject;
            boom_Obj = mainScore_Obj.transform.Find("boom").gameObject;
            boom_SpriteAnimation = boom_Obj.GetComponent<UISpriteAnimation>();
            mainScore_TweenAlpha = mainScore_Obj.GetComponent<TweenAlpha>();
            MainScore_Target = new Dictionary<EPlayerPosition, Vector3>();
            Center_Target = new Dictionary<EPlayerPosition, Vector3>();

            scroll_Obj = trans.Find("Scroll").gameObject;
            scroll_TweenAlpha = scroll_Obj.GetComponent<TweenAlpha>();
            item_Obj = scroll_Obj.transform.Find("Items").gameObject;
            item_TweenAlpha = item_Obj.GetComponent<TweenAlpha>();
            orb_SpriteAnimation = scroll_Obj.transform.Find("orb").GetComponent<UISpriteAnimation>();
            items = new List<GameObject>();
            items_Sprite = new List<UISprite>();
            FinalindexList = new List<int>();
            // The loop runs 1 to 10 to match the child names; it stores item_1 at index 0.
            for (int i = 1; i < 11; i++)
            {
                items.Add(item_Obj.transform.Find("item_" + i).gameObject);
                items_Sprite.Add(item_Obj.transform.Find("item_" + i + "/item").GetComponent<UISprite>());
            }

            FlyPos = new Vector3(0, 65, 0);

            // SetTarget also deactivates the object, so it stays hidden until FlyRate.
            SetTarget();

            //添加動畫結束Call
            orb_show_Animator.AnimationCompleted = (obj, clip) =>
            {
                Orb_Show_Finished();
            };

            //設置深度
            MainPanel = trans.GetComponent<UIPanel>();
            ScrollPanel = scroll_Obj.transform.GetComponent<UIPanel>();

            //特效层级
            orb_show_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.VampireFish;

            // Both NGUI panels draw one order above the tk2d orb sprite.
            MainPanel.sortingOrder = ScrollPanel.sortingOrder = FishSortOrder.VampireFish + 1;
        }

        void SetTarget()
        {
            //需要重置回中心才能取到Local數值
            GameObject.transform.localPosition = Vector3.zero;
            // Seat anchors come from "Pos/<seat>" for the main score and from "Pos/<seat>_1" for
            // the centre; the keys cover the four seats GetTargetPos can return.
            MainScore_Target[EPlayerPosition.left_bottom] = trans.Find("Pos/left_bottom").localPosition;
            MainScore_Target[EPlayerPosition.right_bottom] = trans.Find("Pos/right_bottom").localPosition;
            MainScore_Target[EPlayerPosition.left_up] = trans.Find("Pos/left_up").localPosition;
            MainScore_Target[EPlayerPosition.right_up] = trans.Find("Pos/right_up").localPosition;

            Center_Target[EPlayerPosition.left_bottom] = trans.Find("Pos/left_bottom_1").localPosition;
            Center_Target[EPlayerPosition.right_bottom] = trans.Find("Pos/right_bottom_1").localPosition;
            Center_Target[EPlayerPosition.left_up] = trans.Find("Pos/left_up_1").localPosition;
            Center_Target[EPlayerPosition.right_up] = trans.Find("Pos/right_up_1").localPosition;

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Puts every part back to its hidden start state; it runs at the start of FlyRate and at
        /// the end of both ending coroutines.
        /// </summary>
        public void Reset()
        {
            FishDie_Info = null;
            State = E_Vampire_State.None;

            total_Score_Label.text = "";
            isBeginUpdate_Dian = false;
            isBeginUpdate_Top = false;

            // Stopping coroutines first keeps an older chain from acting on a restarted sequence.
            CoroutineManager.StopAllCoroutines();

            rate_Obj.SetActive(false);
            center_Obj.SetActive(false);
            mainScore_Obj.SetActive(false);
            dian_Left_Obj.SetActive(false);
            dian_Right_Obj.SetActive(false);
            cannon_Rate_Obj.SetActive(false);

            // Zero scale lets the later DOScale calls grow these parts from nothing.
            center_Obj.transform.localScale = Vector3.zero;
            vampire_Obj.transform.localScale = Vector3.zero;
            font_Obj.transform.localScale = Vector3.zero;
            superWin_Obj.transform.localScale = Vector3.zero;

            boom_SpriteAnimation.gameObject.SetActive(false);
            boom_Obj.SetActive(false);
            scroll_Obj.SetActive(false);
            font_Obj.SetActive(false);
            center_boom_SpriteAnimation.gameObject.SetActive(false);

            center_TweenAlpha.ResetToBeginning();
            mainScore_TweenAlpha.ResetToBeginning();
            Rate_TweenAlpha.ResetToBeginning();
            cannon_Rate_TweenAlpha.ResetToBeginning();
            scroll_TweenAlpha.ResetToBeginning();

            orb_show_Animator.gameObject.SetActive(false);

            //重置深度
            ChangeDepth(0);

            // Restores the bolts after the fade-outs; a height of 120 sits close to the 119 that
            // Update gives for the closed top at y 41.
            dian_Left_Sprite.alpha = dian_Right_Sprite.alpha = 1;
            dian_Left_Sprite.height = dian_Right_Sprite.height = 120;

            orb_SpriteAnimation.gameObject.SetActive(false);
            item_TweenAlpha.ResetToBeginning();

            for (int i = 0; i < items.Count; i++)
            {
                // Lays the slots at x 0, -600, ..., -5400; with Update's 6000 wrap they form a
                // continuous loop of ten 600-wide slots.
                items[i].transform.localPosition = new Vector3(i * -600, 0, 0);
            }

            for (int i = 0; i < items_Sprite.Count; i++)
            {
                items_Sprite[i].gameObject.SetActive(false);
            }

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Entry point; it expects at least one fish in info.Fishes.
        /// </summary>
        public void FlyRate(M2C_FishDie info, Vector3 die_Pos, int boss_rate, EPlayerPosition pos)
        {
            Reset();

            FishDie_Info = info;
            // Example: SumGold 5000 with Gold 1000 gives 5, so SetFinalIndex picks slots 1 and 6.
            Rate = FishDie_Info.SumGold / FishDie_Info.Fishes[0].Gold;
            SetFinalIndex();

            // Stored so that OtherPlayerLeave can match the leaving seat.
            this.pos = pos;

            GameObject.SetActive(true);

            // Must be set before InitPos, because GetTargetPos reads player.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

            InitPos();
            PlayShow(die_Pos, boss_rate);
        }

        void InitPos()
        {
            // Centre panel, font and scroll share one "_1" anchor; the main score uses the other
            // map.
            center_Obj.transform.localPosition = Center_Target[GetTargetPos()];
            font_Obj.transform.localPosition = Center_Target[GetTargetPos()];
            scroll_Obj.transform.localPosition = Center_Target[GetTargetPos()];
            mainScore_Obj.transform.localPosition = MainScore_Target[GetTargetPos()];
        }

        /// <summary>
        /// Maps the multiple to two slots five apart, half of the ten-slot loop: 2 gives 4 and 9, 3
        /// gives 3 and 8, 4 gives 2 and 7, 5 gives 1 and 6, 10 gives 0 and 5. Any other Rate leaves
        /// the list empty.
        /// </summary>
        void SetFinalIndex()
        {
            FinalindexList = new List<int>();

            if (Rate == 2)
            {
                FinalindexList.Add(4);
                FinalindexList.Add(9);
            }
            else if (Rate == 3)
            {
                FinalindexList.Add(3);
                FinalindexList.Add(8);
            }
            else if (Rate == 4)
            {
                FinalindexList.Add(2);
                FinalindexList.Add(7);
            }
            else if (Rate == 5)
            {
                FinalindexList.Add(1);
                FinalindexList.Add(6);
            }
            else if (Rate == 10)
            {
                FinalindexList.Add(0);
                FinalindexList.Add(5);
            }
        }

        /// <summary>
        /// Places the badge container in world space at the kill point and labels it with the boss
        /// rate, such as "x20".
        /// </summary>
        void PlayShow(Vector3 Pos, int boss_rate)
        {
            Rate_Obj.SetActive(true);
            Rate_Obj.transform.position = Pos;
            boss_Rate_Label.text = "x" + boss_rate;
            //播放球球變化動畫
            orb_show_Animator.gameObject.SetActive(true);
            orb_show_Animator.PlayFromFrame(0);

            MusicSoundComponent.Instance.PlaySound("sound_hw_orb");
        }
        /// <summary>
        /// 球球變化動畫播放完成--->
        /// 播放倍率PopUp動畫
        /// </summary>
        void Orb_Show_Finished()
        {
            //隐藏球球变化动画
            orb_show_Animator.gameObject.SetActive(false);
            //设置球球缩放为0
            rate_Obj.transform.localScale = Vector3.zero;
            //显示rate_Obj
            rate_Obj.gameObject.SetActive(true);
            //球球底部设置为0
            rate_Obj.transform.localPosition = Vector3.zero;
            // The flight runs on CoroutineManager, so Reset can cancel it.
            CoroutineManager.StartCoroutine(PlayFlyRate());
        }

        /// <summary>
        /// The badge grows at the kill point, flies to the centre anchor, and then the centre panel
        /// pops in. After that, the base gold counts up, the bolts light, and the font step starts.
        /// </summary>
        IEnumerator PlayFlyRate()
        {
            // The badge doubles in size over 1 s before moving.
            rate_Obj.transform.DOScale(2f, 1).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1);

            //0.2F表示因為偏移關係，軌跡往上，不想馬上落下
            Rate_Obj.transform.DOLocalMove(Center_Target[GetTargetPos()], 0.8f).SetEase(Ease.Linear);
            // While the container flies to the centre anchor over 0.8 s, the child rises to y 65
            // and shrinks back to scale 1.
            rate_Obj.transform.DOLocalMoveY(FlyPos.y, 0.8f).SetEase(Ease.Linear);
            rate_Obj.transform.DOScale(1, 0.8f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(0.8f);
            // The badge drifts 20 more units up (65 to 85) over 0.2 s.
            rate_Obj.transform.DOLocalMoveY(FlyPos.y + offset_Fly, 0.2f).SetEase(Ease.Linear);

            center_Obj.gameObject.SetActive(true);
            // The panel pops from scale 0 to 0.5, squashes to 0.4 with a wobble, and then returns
            // to 0.5.
            center_Obj.transform.DOScale(0.5f, 0.5f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(0.5f);
            center_Obj.transform.DOScale(0.4f, 0.3f).SetEase(Ease.Linear);
            CoroutineManager.StartCoroutine(PlayRotation());

            yield return new WaitForSeconds(0.5f);
            center_Obj.transform.DOScale(0.5f, 0.2f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.2f);

            cannon_Rate_Obj.SetActive(true);
            cannon_Rate_TweenAlpha.PlayForward();
            // The base gold count-up starts here and runs for 1 s inside the 2 s wait below.
            PlayScore();

            yield return new WaitForSeconds(2);

            dian_Left_Obj.SetActive(true);
            dian_Right_Obj.SetActive(true);
            dian_Left_SpriteAnimation.Play();
            dian_Right_SpriteAnimation.Play();

            center_Obj.transform.DOScale(0.55f, 0.1f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(0.1f);
            // Lifts the three centre sprites to depths 11, 12 and 13 while keeping their order.
            ChangeDepth(10);

            CoroutineManager.StartCoroutine(PlayRotation());
            Rate_TweenAlpha.PlayForward();
            center_Obj.transform.DOScale(0.5f, 0.1f).SetEase(Ease.Linear);

            // PlayFlyRate ends here; Step_1 carries the sequence on.
            CoroutineManager.StartCoroutine(PlayCenter_Step_1());
        }

        /// <summary>
        /// Keeps the order bottom &lt; top &lt; label, shifted by depth; Reset passes 0, giving 1,
        /// 2 and 3.
        /// </summary>
        void ChangeDepth(int depth)
        {
            top_Obj.GetComponent<UISprite>().depth = 2 + depth;
            total_Score_Label.depth = 3 + depth;
            bottom_Obj.GetComponent<UISprite>().depth = 1 + depth;
        }

        /// <summary>
        /// Shows the abbreviated Pb1B1 value and counts the centre label from 0 to the first fish's
        /// gold over 1 s.
        /// </summary>
        void PlayScore()
        {
            //顯示倍率賠金
            cannon_Rate_Label.text = GoldHelper.ToAbbreviationNumber(FishDie_Info.Pb1B1);

            //金額基數
            double baseScore = 0;
            //顯示目前中心灰字文字
            total_Score_Label.text = "0";

            MusicSoundComponent.Instance.PlaySound("sound_vp_num_jump");

            // The getter only supplies the start value 0; each tween step writes a comma-formatted
            // whole number.
            DOTween.To(() => baseScore, (value) =>
            {
                total_Score_Label.text = GoldHelper.ToCommasNumber((long)value);
            }, FishDie_Info.Fishes[0].Gold, 1).SetEase(Ease.Linear);
        }

        /// <summary>
        /// A 0.4 s wobble: z goes to -5°, 0, +5° and back to 0, 0.1 s each.
        /// </summary>
        IEnumerator PlayRotation()
        {
            rate_Obj.transform.DOLocalRotate(Vector3.back * 5, 0.1f, RotateMode.Fast).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            rate_Obj.transform.DOLocalRotate(Vector3.zero, 0.1f, RotateMode.Fast).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            rate_Obj.transform.DOLocalRotate(Vector3.forward * 5, 0.1f, RotateMode.Fast).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            rate_Obj.transform.DOLocalRotate(Vector3.zero, 0.1f, RotateMode.Fast).SetEase(Ease.Linear);
        }

        /// <summary>
        /// With an inverted view each seat maps to the diagonally opposite one: left_bottom to
        /// right_up, right_bottom to left_up, left_up to right_bottom, and any other seat to
        /// left_bottom. This needs player to be set.
        /// </summary>
        EPlayerPosition GetTargetPos()
        {
            EPlayerPosition pos;
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (player.PlayerPosition == EPlayerPosition.left_bottom)
                {
                    pos = EPlayerPosition.right_up;
                }
                else if (player.PlayerPosition == EPlayerPosition.right_bottom)
                {
                    pos = EPlayerPosition.left_up;
                }
                else if (player.PlayerPosition == EPlayerPosition.left_up)
                {
                    pos = EPlayerPosition.right_bottom;
                }
                else
                {
                    pos = EPlayerPosition.left_bottom;
                }
            }
            else
            {
                pos = player.PlayerPosition;
            }
            return pos;
        }

        IEnumerator PlayCenter_Step_1()
        {
            font_Obj.SetActive(true);
            font_Sprite.alpha = 1;

            yield return new WaitForSeconds(0.1f);
            // The font grows to 0.8 over 2/15 s.
            font_Obj.transform.DOScale(0.8f, 1f / 15 * 2f);
            // From here the bolts and bottom bar follow the top bar every frame.
            isBeginUpdate_Dian = true;
            MusicSoundComponent.Instance.PlaySound("sound_vp_winpoints_ratiobox");

            // The top bar bounces 169, 184, 176, 179 at 1/30 s per step; 179 is the base that
            // Update's font formula uses.
            top_Obj.transform.DOLocalMoveY(169, 0.1f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            top_Obj.transform.DOLocalMoveY(184, 1f / 30).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1f / 30);
            // Step_2 starts during the bounce, so the font pulse begins before the top bar
            // settles.
            CoroutineManager.StartCoroutine(PlayCenter_Step_2());
            top_Obj.transform.DOLocalMoveY(176, 1f / 30).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1f / 30);
            top_Obj.transform.DOLocalMoveY(179, 1f / 30).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1f / 30);
            // From now on the top bar's y follows the font scale.
            isBeginUpdate_Top = true;
        }

        IEnumerator PlayCenter_Step_2()
        {
            // Eleven cycles of four 1/15 s steps (about 2.9 s in all) pulse around 0.75 − 0.05·i,
            // shrinking from about 0.75 to 0.25. At 0.25, Update puts the top at 179 + (−0.5 /
            // 0.01)·2.3 = 64.
            for (int i = 0; i < 11; i++)
            {
                font_Obj.transform.DOScale(0.75f - i * 0.05f, 1f / 15).SetEase(Ease.Linear);
                yield return new WaitForSeconds(1f / 15);
                font_Obj.transform.DOScale(0.78f - i * 0.05f, 1f / 15).SetEase(Ease.Linear);
                yield return new WaitForSeconds(1f / 15);
                font_Obj.transform.DOScale(0.72f - i * 0.05f, 1f / 15).SetEase(Ease.Linear);
                yield return new WaitForSeconds(1f / 15);
                font_Obj.transform.DOScale(0.75f - i * 0.05f, 1f / 15).SetEase(Ease.Linear);
                yield return new WaitForSeconds(1f / 15);
            }

            // A multiple above 1 opens the panel for the reel; otherwise the panel closes and the
            // sequence goes straight to the win banner.
            if (Rate > 1)
            {
                // Tracking is stopped so the explicit moves below take over.
                isBeginUpdate_Top = false;
                font_Obj.transform.DOScale(0.6f, 1f / 15).SetEase(Ease.Linear);
                top_Obj.transform.DOLocalMoveY(128, 1f / 15).SetEase(Ease.Linear);

                yield return new WaitForSeconds(1f / 15);
                top_Obj.transform.DOLocalMoveY(203, 0.2f).SetEase(Ease.Linear);
                font_Obj.transform.DOScale(1, 0.2f).SetEase(Ease.Linear);

                yield return new WaitForSeconds(0.2f);
                // Bolt tracking stops too, and the bottom bar is pinned at −210 to frame the reel.
                isBeginUpdate_Dian = false;
                bottom_Obj.transform.localPosition = new Vector3(0, -210, 0);
                font_Obj.transform.DOScale(1.58f, 2.4f).SetEase(Ease.Linear);

                yield return new WaitForSeconds(2f);

                // Fades the font from 1 to 0 over 2/3 s; Step_3_Awake waits the same 2/3 s before
                // it shows the reel.
                DOTween.To(() => 1f, (value) =>
                {
                    font_Sprite.alpha = value;
                }, 0f, 2 / 3f).SetEase(Ease.Linear);

                CoroutineManager.StartCoroutine(PlayCenter_Step_3_Awake());
            }
            else
            {
                // Closing path: the top bar drops to 41 and the font shrinks to 0.25 over 0.2 s.
                isBeginUpdate_Top = false;
                font_Obj.transform.DOScale(0.44f, 0.1f).SetEase(Ease.Linear);
                top_Obj.transform.DOLocalMoveY(110, 0.1f).SetEase(Ease.Linear);

                yield return new WaitForSeconds(0.1f);
                top_Obj.transform.DOLocalMoveY(41, 0.1f).SetEase(Ease.Linear);
                // On completion the bottom bar is set to −48, the same value Update gives when the
                // top bar is at 41, and the font is hidden.
                font_Obj.transform.DOScale(0.25f, 0.1f).SetEase(Ease.Linear).onComplete = delegate
                {
                    MusicSoundComponent.Instance.PlaySound("sound_vp_winpoints_shut");
                    isBeginUpdate_Dian = false;
                    bottom_Obj.transform.localPosition = new Vector3(0, -48, 0);
                    font_Obj.transform.localScale = Vector3.zero;
                    CoroutineManager.StartCoroutine(PlayCenter_Step_3());
                };
            }
        }
        /// <summary>
        /// 前兩倍播放特效
        /// </summary>
        /// <returns></returns>
        IEnumerator PlayCenter_Step_3_Awake()
        {
            yield return new WaitForSeconds(2f / 3);
            MusicSoundComponent.Instance.PlayMusic("bg_bf_power_fight");
            MusicSoundComponent.Instance.PlaySound("sound_vp_power_start");
            MusicSoundComponent.Instance.PlayLoopSound("sound_vp_power_boost");

            scroll_Obj.SetActive(true);
            scroll_TweenAlpha.PlayForward();

            // The reel starts at 2000 and Update accelerates it.
            Speed = 2000;
            // Clears the stop flag and phase timer left from any earlier run.
            isResult = false;
            time = 0;
            // Random per run, so the spin length varies.
            ScrollTime = Random.Range(4f, 5f);
            DelayTime = Random.Range(3f, 4f);
            // Setting Start is what lets Update begin moving the reel.
            State = E_Vampire_State.Start;
        }

        /// <summary>
        /// Ending for a multiple of 1 or less: a burst at the centre, bolts fading over 0.2 s, then
        /// the win banner.
        /// </summary>
        IEnumerator PlayCenter_Step_3()
        {
            center_boom_SpriteAnimation.gameObject.SetActive(true);
            center_boom_SpriteAnimation.Play();

            mainScore_Obj.SetActive(true);

            DOTween.To(() => 1f, (value) =>
            {
                dian_Left_Sprite.alpha = dian_Right_Sprite.alpha = value;
            }, 0f, 0.2f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1f);

            center_boom_SpriteAnimation.gameObject.SetActive(false);

            CoroutineManager.StartCoroutine(PlayMainScore());
        }

        /// <summary>
        /// Grows the banner from the zero scale set by Reset, holds it, fades the panels, credits
        /// the player, then Resets and returns to the pool.
        /// </summary>
        IEnumerator PlayMainScore()
        {
            superWin_Obj.SetActive(true);

            superWin_Obj.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.Linear);

            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_youwin");

            // 0.3 s of growth plus about 2 s on screen.
            yield return new WaitForSeconds(2f + 0.3f);

            mainScore_TweenAlpha.PlayForward();
            center_TweenAlpha.PlayForward();

            yield return new WaitForSeconds(0.5f);

            player.AddScore(FishDie_Info.SumGold); //需要先領錢才能顯示頭像加錢畫面

            // Clears the boss block flag; the cannon fire effect is turned off only when the
            // player is not in block state.
            player.InfoInGameUser.isBossGameBlockState = false;

            if (!player.InfoInGameUser.isBlockState)
            {
                //停止噴火
                Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(
                                        player.PlayerPosition).GetComponent<CannonShow>()
                                        .SetFireEffect(false);
            }

            yield return new WaitForSeconds(0.02f);

            //特效回收
            Reset();
            // Reset stops every coroutine on CoroutineManager, including this one, but no yield
            // follows, so these last two lines still run in the same step.
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            PoolComponent.Recycle(this);
        }

        /// <summary>
        /// Runs every frame through the update system; it handles the two tracking links and the
        /// reel state machine.
        /// </summary>
        public void Update()
        {
            if (isBeginUpdate_Top)
            {
                // Example: font scale 0.8 gives an offset of 0.05, so the top bar goes to 179 +
                // 5·2.3 = 190.5.
                float font_OffsetY = font_Obj.transform.localScale.x - 0.75f;
                top_Obj.transform.localPosition = new Vector3(0, 179 + (font_OffsetY / 0.01f) * 2.3f, 0);
            }

            if (isBeginUpdate_Dian)
            {
                // Example: top at 179 gives an offset of 138, a bolt height of (88 + 276)·1.36 ≈
                // 495, and the bottom bar at −186. Top at 41 gives 119 and −48.
                float top_OffsetY = top_Obj.transform.localPosition.y - 41;
                dian_Right_Sprite.height = dian_Left_Sprite.height = (int)((88 + top_OffsetY * 2) * 1.36f);
                bottom_Obj.transform.localPosition = new Vector3(0, -48 - top_OffsetY, 0);
            }

            switch (State)
            {
                case E_Vampire_State.Start:
                    // Every slot moves right by Speed·deltaTime; past x 600 it jumps back 6000,
                    // the length of ten 600-wide slots.
                    for (int i = 0; i < items.Count; i++)
                    {
                        float x = Speed * Time.deltaTime + items[i].transform.localPosition.x;
                        items[i].transform.localPosition = new Vector3(x, 0, 0);

                        if (items[i].transform.localPosition.x > 600)
                        {
                            x = x - 6000;
                            items[i].transform.localPosition = new Vector3(x, 0, 0);
                        }
                    }

                    time = time + Time.deltaTime;

                    // After ScrollTime the End phase begins, and the timer restarts to measure
                    // DelayTime.
                    if (time > ScrollTime)
                    {
                        time = 0;
                        isResult = false;
                        State = E_Vampire_State.End;
                    }

                    // Accelerates at 3800 per second until it reaches about 3900; from 2000 this
                    // takes about 0.5 s.
                    if (Speed < 3900)
                    {
                        Speed = Speed + Time.deltaTime * 3800;
                    }
                    break;
                case E_Vampire_State.End:
                    // Decelerates at 1100 per second toward about 1000; from 3900 this takes about
                    // 2.6 s, so the reel is near 1000 once DelayTime (3 to 4 s) has passed.
                    if (Speed > 1000)
                    {
                        Speed = Speed - Time.deltaTime * 1100;
                    }

                    // Only after DelayTime may a listed slot stop the reel.
                    if (time > DelayTime)
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            float old_x = items[i].transform.localPosition.x;
                            float x = Speed * Time.deltaTime + items[i].transform.localPosition.x;

                            // A listed slot that crosses x −600 this frame snaps to −600. For
                            // example, it moves from −610 toward −593 and is placed at −600.
                            // isResult makes only the first such slot count.
                            if (FinalindexList.Contains(i) && x >= -600 && old_x <= -600)
                            {
                                if (isResult == false)
                                {
                                    FinalIndex = i;
                                    x = -600;
                                    isResult = true;
                                }
                            }

                            items[i].transform.localPosition = new Vector3(x, 0, 0);

                            if (items[i].transform.localPosition.x > 600)
                            {
                                x = x - 6000;
                                items[i].transform.localPosition = new Vector3(x, 0, 0);
                            }

                        }
                    }
                    else
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            float x = Speed * Time.deltaTime + items[i].transform.localPosition.x;
                            items[i].transform.localPosition = new Vector3(x, 0, 0);

                            if (items[i].transform.localPosition.x > 600)
                            {
                                x = x - 6000;
                                items[i].transform.localPosition = new Vector3(x, 0, 0);
                            }
                        }
                    }

                    time = time + Time.deltaTime;

                    // Once a slot has stopped, the reel halts (state None) and SetPosition starts
                    // the highlight.
                    if (isResult)
                    {
                        time = 0;
                        SetPosition();
                        State = E_Vampire_State.None;
                    }

                    break;
            }
        }

        /// <summary>
        /// Swaps the reel's loop sound for the stop sounds and starts ScrollFinal.
        /// </summary>
        void SetPosition()
        {
            MusicSoundComponent.Instance.StopLoopSound("sound_vp_power_boost");
            MusicSoundComponent.Instance.PlaySound("sound_vp_power_stop_02");
            MusicSoundComponent.Instance.PlaySound("sound_hw_orb");
            CoroutineManager.StartCoroutine(ScrollFinal());
        }
        /// <summary>
        /// 命中倍率
        /// </summary>
        /// <returns></returns>
        IEnumerator ScrollFinal()
        {
            // The orb plays alongside for 0.4 s, the same as the wait before the highlight.
            CoroutineManager.StartCoroutine(DelayHideOrb());

            yield return new WaitForSeconds(0.4f);
            items_Sprite[FinalIndex].gameObject.SetActive(true);
            // White times 2 gives an overbright tint; alpha is then lowered to 0.5.
            items_Sprite[FinalIndex].color = Color.white * 2f;
            items_Sprite[FinalIndex].alpha = 0.5f;

            items_Sprite[FinalIndex].transform.localScale = Vector3.one;
            // A damped pulse: scale 1.3, 1, 1.2, 1, 1.1, 1, after which the highlight hides again.
            items_Sprite[FinalIndex].transform.DOScale(1.3f, 0.2f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(0.2f);
            items_Sprite[FinalIndex].transform.DOScale(1f, 0.2f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(0.2f);
            items_Sprite[FinalIndex].transform.DOScale(1.2f, 1f / 15 * 2).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1f / 15 * 2);
            items_Sprite[FinalIndex].transform.DOScale(1f, 1f / 15 * 2).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1f / 15 * 2);
            items_Sprite[FinalIndex].transform.DOScale(1.1f, 1f / 15).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1f / 15);
            items_Sprite[FinalIndex].transform.DOScale(1f, 1f / 15).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1f / 15 * 2);
            items_Sprite[FinalIndex].gameObject.SetActive(false);

            CoroutineManager.StartCoroutine(PlayFinalScore());
        }

        /// <summary>
        /// 延遲隱藏特效動畫
        /// </summary>
        /// <returns></returns>
        IEnumerator DelayHideOrb()
        {
            orb_SpriteAnimation.gameObject.SetActive(true);
            orb_SpriteAnimation.Play();
            yield return new WaitForSeconds(0.4f);
            orb_SpriteAnimation.gameObject.SetActive(false);
        }

        IEnumerator PlayFinalScore()
        {
            yield return new WaitForSeconds(1f / 3);
            //金額基數
            double baseScore = FishDie_Info.Fishes[0].Gold;

            MusicSoundComponent.Instance.PlayLoopSound("sound_px_power_num");

            DOTween.To(() => baseScore, (value) =>
            {
                total_Score_Label.text = GoldHelper.ToCommasNumber((long)value);
            }, FishDie_Info.SumGold, 2).SetEase(Ease.Linear);

            yield return new WaitForSeconds(2);
            MusicSoundComponent.Instance.StopLoopSound("sound_px_power_num");
            MusicSoundComponent.Instance.PlaySound("sound_vp_power_num_stop");

            yield return new WaitForSeconds(0.3f);
            // Closes the panel to the top 41 and bottom −48 positions while the bolts and reel
            // fade out.
            top_Obj.transform.DOLocalMoveY(41, 1f / 3).SetEase(Ease.Linear);
            bottom_Obj.transform.DOLocalMoveY(-48, 1f / 3).SetEase(Ease.Linear);
            DOTween.To(() => 1f, (value) =>
            {
                dian_Left_Sprite.alpha = dian_Right_Sprite.alpha = value;
            }, 0f, 0.26f).SetEase(Ease.Linear);
            item_TweenAlpha.PlayForward();

            yield return new WaitForSeconds(2f / 3);
            CoroutineManager.StartCoroutine(PlayMainScore_Awake());
        }

        /// <summary>
        /// 最后结果展示
        /// </summary>
        /// <returns></returns>
        IEnumerator PlayMainScore_Awake()
        {
            // Shows the vampire scaling up from zero with a 1 s burst. It then holds about 2 s and
            // ends like PlayMainScore.
            mainScore_Obj.SetActive(true);
            vampire_Obj.transform.DOScale(Vector3.one, 0.23f).SetEase(Ease.Linear);
            boom_Obj.SetActive(true);
            boom_SpriteAnimation.Play();

            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_powerup_win");

            yield return new WaitForSeconds(1);

            boom_Obj.SetActive(false);

            yield return new WaitForSeconds(2f);

            mainScore_TweenAlpha.PlayForward();
            center_TweenAlpha.PlayForward();

            yield return new WaitForSeconds(0.5f);

            player.AddScore(FishDie_Info.SumGold); //需要先領錢才能顯示頭像加錢畫面

            player.InfoInGameUser.isBossGameBlockState = false;

            if (!player.InfoInGameUser.isBlockState)
            {
                //停止噴火
                Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(
                                        player.PlayerPosition).GetComponent<CannonShow>()
                                        .SetFireEffect(false);
            }

            yield return new WaitForSeconds(0.02f);

            //特效回收
            Reset();
            // As in PlayMainScore, these lines run after Reset because no yield follows it.
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            PoolComponent.Recycle(this);
        }

        /// <summary>
        /// 玩家離開時 特效返回池中
        /// </summary>
        /// <param name="pos">座位</param>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            // this.pos is set only by FlyRate, so the check matches the seat of the running
            // sequence.
            if (this.pos == pos)
            {
                // The object is active only between FlyRate and Reset, so an idle pooled instance
                // is skipped.
                if (GameObject.activeSelf)
                {
                    //特效回收
                    PoolComponent.Recycle(this);

                    // Mirrors the sound stop in SetPosition and the music restore of the ending
                    // coroutines.
                    MusicSoundComponent.Instance.StopLoopSound("sound_vp_power_boost");
                    Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                }
            }
        }

        /// <summary>
        /// Extra rise added to FlyPos.y after the badge lands.
        /// </summary>
        float offset_Fly = 20;
        /// <summary>
        /// Seconds accumulated in the Start or End phase of the reel.
        /// </summary>
        float time;
        /// <summary>
        /// True once a slot has stopped the reel in the End phase.
        /// </summary>
        bool isResult;
    }
}
