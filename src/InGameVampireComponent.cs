/*
 * Plays a staged win presentation for one kill message. The boss multiplier appears at the kill
 * point, flies to a centre frame, and the first fish's gold counts up from zero. When the payout
 * ratio is above 1, a scrolling reel runs and stops on an item chosen by that ratio, then the
 * total counts up to SumGold. Awake caches child references, and FlyRate is the entry point. Each
 * stage is a coroutine on the shared CoroutineManager that starts the next, while Update drives
 * the flag- and State-controlled motion each frame. The centre fade's completion credits the
 * player and calls Reset, which returns every piece to its hidden start state.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class InGameVampireComponent : Component
    {      
        /// <summary>
        /// Root transform of the instantiated prefab; every Find path in Awake and SetTarget is
        /// relative to it.
        /// </summary>
        Transform trans;
        GameObject Rate_Obj;
        GameObject rate_bg_Obj;
        GameObject cannon_Rate_Obj;
        TweenAlpha Rate_TweenAlpha;
        TweenAlpha cannon_Rate_TweenAlpha;
        UILabel boss_Rate_Label;
        UILabel cannon_Rate_Label;
        /// <summary>
        /// Target local position for Rate_Obj. PlayFlyRate moves it here, then lifts it by
        /// offset_Fly, giving a final y of 65 + 20 = 85.
        /// </summary>
        Vector3 FlyPos;
        private float offset_Fly = 20;

        tk2dSpriteAnimator orb_show_Animator;     

        GameObject center_Obj;
        GameObject top_Obj;
        GameObject bottom_Obj;
        GameObject dian_Left_Obj;
        GameObject dian_Right_Obj;
        UISprite dian_Left_Sprite;
        UISprite dian_Right_Sprite;
        UISpriteAnimation dian_Left_SpriteAnimation;
        UISpriteAnimation dian_Right_SpriteAnimation;
        UILabel total_Score_Label;
        GameObject font_Obj;
        UISprite font_Sprite;
        UISpriteAnimation center_boom_SpriteAnimation;
        TweenAlpha center_TweenAlpha;

        GameObject mainScore_Obj;
        GameObject font_1_Obj;
        GameObject font_2_Obj;
        UISprite font_1_Spirte;
        UISprite font_2_Spirte;
        GameObject vampire_Obj;
        GameObject boom_Obj;
        GameObject superWin_Obj;
        TweenAlpha mainScore_TweenAlpha;
        UISpriteAnimation boom_SpriteAnimation;
        /// <summary>
        /// Per-seat local positions read from the "Pos" children in SetTarget. PlayFont places the
        /// main score panel at MainScore_Target, and the closing stages move the centre frame to
        /// Center_Target.
        /// </summary>
        Dictionary<EPlayerPosition, Vector3> MainScore_Target;
        Dictionary<EPlayerPosition, Vector3> Center_Target;

        GameObject awake_Tip_Obj;
        UISpriteAnimation redLine_1_SpriteAnimation;
        UISpriteAnimation redLine_2_SpriteAnimation;
        GameObject awake_Vampire_Obj;
        TweenPosition awake_Vampire_TweenPosition;
        TweenPosition awake_Red_Moon_TweenPosition;
        GameObject awake_Red_Moon_Obj;
        TweenAlpha awake_TweenAlpha;

        GameObject scroll_Obj;
        TweenAlpha scroll_TweenAlpha;
        GameObject item_Obj;
        /// <summary>
        /// The ten reel items item_1..item_10 are stored at indices 0..9, the same indices
        /// SetFinalIndex and FinalIndex use.
        /// </summary>
        List<GameObject> items;
        List<UISprite> items_Sprite;
        /// <summary>
        /// Reel speed in local units per second. Update adds Speed * deltaTime to each item's x,
        /// and CreateSpeedLine scales its burst size and spacing by it. The reel start sets it to
        /// 2000.
        /// </summary>
        float Speed = 3900f;
        /// <summary>
        /// Seconds the reel spends in the Start state before switching to End. It is re-rolled
        /// between 4 and 5 for each run.
        /// </summary>
        float ScrollTime = 5f;
        /// <summary>
        /// Seconds into the End state before an item may snap to the stop line. It is re-rolled
        /// between 3 and 4 for each run.
        /// </summary>
        float DelayTime = 3f;
        UITexture texture_Bg;
        UITexture mask;
        TweenAlpha item_TweenAlpha;

        /// <summary>
        /// While true, Update sets the side bar heights and the bottom position from top_Obj's
        /// current y.
        /// </summary>
        bool isBeginUpdate_Dian = false;
        /// <summary>
        /// While true, Update sets top_Obj's y from font_Obj's current scale; it must be cleared
        /// before any tween moves top_Obj directly.
        /// </summary>
        bool isBeginUpdate_Top = false;

        M2C_FishDie FishDie_Info;
        Player player;
        EPlayerPosition pos;
        /// <summary>
        /// Payout ratio: SumGold divided by the first fish's Gold, using integer division. It picks
        /// the reel stop items and, in PlayCenter_Step_2, the branch: above 1 runs the reel,
        /// otherwise the short close.
        /// </summary>
        long Rate;
        E_Vampire_State State;
        /// <summary>
        /// The two reel indices allowed to stop on the line for the current Rate. They are always
        /// five apart, so each appears once per half of the ten-item loop.
        /// </summary>
        List<int> FinalindexList;
        UISpriteAnimation orb_SpriteAnimation;
        /// <summary>
        /// Index of the item that snapped to the stop line in Update; ScrollFinal then animates its
        /// sprite.
        /// </summary>
        int FinalIndex;
        GameObject Points_Obj;
        /// <summary>
        /// Integer local y of each child under "Point", in child order. GetSpeedLinePos draws
        /// speed-line heights from it using hard-coded ranges that assume 23 entries.
        /// </summary>
        List<int> Points_List;
        public ETModel.CoroutineManager CoroutineManager
        {
            get; private set;
        }
        public Transform LinePool
        {
            get;set;
        }
        UIPanel MainPanel;

        /// <summary>
        /// Seconds accumulated in the current reel state. It is reset when the reel starts, on
        /// entering End and after the snap.
        /// </summary>
        float time;
        /// <summary>
        /// Set once an item has snapped. It blocks any further snap in the same run and ends the
        /// End state on that frame.
        /// </summary>
        bool isResult;
        /// <summary>
        /// Loop condition for CreateSpeedLine. It is cleared at the snap and in Reset, which stops
        /// new lines even mid-burst.
        /// </summary>
        bool CanCreateSpeedLine;
        /// <summary>
        /// Points_List index of the previous speed line, so the next one uses a different height;
        /// -1 means no line has been drawn yet.
        /// </summary>
        int lastIndex;
        
        public void Awake()
        {
            // Tries the bundle names in order and instantiates the first asset the resource
            // component returns; once one succeeds, later names are not tried.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "InGameVampireComponent",out UnityEngine.Object obj))
                {
                    GameObject = UnityEngine.Object.Instantiate(obj) as GameObject;
                    break;
                }
            }
            // Links the scene object back to this component through ComponentView.
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            // Every stage coroutine runs on this one manager, so the StopAllCoroutines call in
            // Reset ends the whole chain at once.
            CoroutineManager = GameObject.AddComponent<ETModel.CoroutineManager>();
            Rate_Obj = trans.Find("Rate").gameObject;
            orb_show_Animator = Rate_Obj.transform.Find("orb_show").GetComponent<tk2dSpriteAnimator>();
            rate_bg_Obj = Rate_Obj.transform.Find("bg").gameObject;
            cannon_Rate_Obj = Rate_Obj.transform.Find("Cannon_Rate").gameObject;
            Rate_TweenAlpha = Rate_Obj.GetComponent<TweenAlpha>();
            cannon_Rate_TweenAlpha = cannon_Rate_Obj.GetComponent<TweenAlpha>();
            boss_Rate_Label = Rate_Obj.transform.Find("bg/Boss_Rate_Label").GetComponent<UILabel>();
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
            font_1_Obj = mainScore_Obj.transform.Find("font_1").gameObject;
            font_2_Obj = mainScore_Obj.transform.Find("font_2").gameObject;
            font_1_Spirte = font_1_Obj.GetComponent<UISprite>();
            font_2_Spirte = font_2_Obj.GetComponent<UISprite>();
            vampire_Obj = mainScore_Obj.transform.Find("vampire").gameObject;
            superWin_Obj = mainScore_Obj.transform.Find("superWin").gameObject;
            boom_Obj = mainScore_Obj.transform.Find("boom").gameObject;
            boom_SpriteAnimation = boom_Obj.GetComponent<UISpriteAnimation>();
            mainScore_TweenAlpha = mainScore_Obj.GetComponent<TweenAlpha>();
            MainScore_Target = new Dictionary<EPlayerPosition, Vector3>();
            Center_Target = new Dictionary<EPlayerPosition, Vector3>();
            
            awake_Tip_Obj = trans.Find("Awake_Tip").gameObject;
            redLine_1_SpriteAnimation= awake_Tip_Obj.transform.Find("redline_1").GetComponent<UISpriteAnimation>();
            redLine_2_SpriteAnimation = awake_Tip_Obj.transform.Find("redline_2").GetComponent<UISpriteAnimation>();
            awake_Vampire_Obj = awake_Tip_Obj.transform.Find("vampire").gameObject;
            awake_Red_Moon_Obj = awake_Tip_Obj.transform.Find("red_moon").gameObject;
            awake_TweenAlpha = awake_Tip_Obj.GetComponent<TweenAlpha>();
            awake_Red_Moon_TweenPosition = awake_Red_Moon_Obj.GetComponent<TweenPosition>();
            awake_Vampire_TweenPosition = awake_Vampire_Obj.GetComponent<TweenPosition>();

            scroll_Obj = trans.Find("Scroll").gameObject;
            scroll_TweenAlpha = scroll_Obj.GetComponent<TweenAlpha>();
            item_Obj = scroll_Obj.transform.Find("Items").gameObject;
            item_TweenAlpha = item_Obj.GetComponent<TweenAlpha>();
            orb_SpriteAnimation = scroll_Obj.transform.Find("orb").GetComponent<UISpriteAnimation>();
            texture_Bg= scroll_Obj.transform.Find("Texture").GetComponent<UITexture>();
            mask = scroll_Obj.transform.Find("Mask").GetComponent<UITexture>();
            items = new List<GameObject>();
            items_Sprite = new List<UISprite>();
            FinalindexList = new List<int>();
            // With i running from 1 to 10, item_1 lands at index 0 and item_10 at index 9.
            for (int i = 1; i < 11; i++)
            {
                items.Add(item_Obj.transform.Find("item_" + i).gameObject);
                items_Sprite.Add(item_Obj.transform.Find("item_" + i + "/item").GetComponent<UISprite>());
            }

            Points_Obj = trans.Find("Point").gameObject;
            LinePool = trans.Find("LinePool");
            Points_List = new List<int>();
            for (int i = 0; i < Points_Obj.transform.childCount; i++)
            {
                Points_List.Add((int)Points_Obj.transform.GetChild(i).localPosition.y);
            }

            // Completion of the orb clip is what continues the sequence after PlayShow: it reveals
            // the rate background and starts PlayFlyRate.
            orb_show_Animator.AnimationCompleted = (obj, clip) =>
            {
                Orb_Show_Finished();
            };
            // The centre fade finishing is the single completion point of both branches; it
            // credits the score and resets.
            center_TweenAlpha.AddOnFinished(OnCenterAlphaFinished);
            FlyPos = new Vector3(0, 65, 0);
            MainPanel = trans.GetComponent<UIPanel>();
            (orb_show_Animator.transform.GetComponent<tk2dSprite>()).SortingOrder= FishSortOrder.VampireFish;
            MainPanel.sortingOrder = FishSortOrder.VampireFish + 1;

            // Seat positions are read one frame later in SetTarget, which also hides the root.
            CoroutineManager.StartCoroutine(SetTarget());       
        }

        /// <summary>
        /// After a one-frame wait, reads the four main-score and four centre positions keyed by
        /// seat, then deactivates the root until FlyRate shows it. GetTargetPos only returns these
        /// four keys, so both lookups always find a value.
        /// </summary>
        IEnumerator SetTarget()
        {
            yield return null;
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
        /// Returns every piece to its pre-show state: scales at zero so later DOScale calls grow
        /// them from nothing, NGUI tweens rewound, depths at base, side bars at full alpha and
        /// height 120, and the reel reset. It runs both at the start of FlyRate and after the
        /// finish, and it ends any running stage by stopping all coroutines. Looping sounds are not
        /// stopped here.
        /// </summary>
        public void Reset()
        {
            CanCreateSpeedLine = false;
            total_Score_Label.text = "";
            FishDie_Info = null;
            State = E_Vampire_State.None;
            isBeginUpdate_Dian = false;
            isBeginUpdate_Top = false;
            CoroutineManager.StopAllCoroutines();

            Rate_Obj.SetActive(false);
            center_Obj.SetActive(false);
            mainScore_Obj.SetActive(false);
            awake_Tip_Obj.SetActive(false);
            dian_Left_Obj.SetActive(false);
            dian_Right_Obj.SetActive(false);
            cannon_Rate_Obj.SetActive(false);

            center_Obj.transform.localScale = Vector3.zero;
            font_1_Obj.transform.localScale = Vector3.zero;
            font_2_Obj.transform.localScale = Vector3.zero;
            vampire_Obj.transform.localScale = Vector3.zero;
            font_Obj.transform.localScale = Vector3.zero;
            superWin_Obj.transform.localScale = Vector3.zero;
            boom_SpriteAnimation.gameObject.SetActive(false);
            center_Obj.transform.localPosition = Vector3.zero;
            rate_bg_Obj.gameObject.SetActive(false);
            orb_show_Animator.gameObject.SetActive(false);
            boom_Obj.SetActive(false);
            scroll_Obj.SetActive(false);
            font_Obj.SetActive(false);
            center_boom_SpriteAnimation.gameObject.SetActive(false);

            center_TweenAlpha.ResetToBeginning();
            mainScore_TweenAlpha.ResetToBeginning();
            Rate_TweenAlpha.ResetToBeginning();
            cannon_Rate_TweenAlpha.ResetToBeginning();
            awake_TweenAlpha.ResetToBeginning();
            scroll_TweenAlpha.ResetToBeginning();

            // Restores the base order of bottom 1, top 2 and label 3; PlayFlyRate later lifts
            // these by 10.
            ChangeDepth(0);
            dian_Left_Sprite.alpha = dian_Right_Sprite.alpha = 1;
            // 120 matches the height Update gives the bars with top at y = 41: (88 + 0) * 1.36 =
            // 119.68, truncated to 119.
            dian_Left_Sprite.height = dian_Right_Sprite.height = 120;
            awake_Red_Moon_TweenPosition.ResetToBeginning();
            awake_Vampire_TweenPosition.ResetToBeginning();

            orb_SpriteAnimation.gameObject.SetActive(false);
            orb_SpriteAnimation.ResetToBeginning();

            awake_Red_Moon_Obj.transform.localScale = Vector3.zero;
            texture_Bg.alpha = 1f;
            mask.alpha = 1;
            item_TweenAlpha.ResetToBeginning();
            for (int i = 0; i < items.Count; i++)
            {
                // Spaces the items 600 apart leftward: item 0 at 0 and item 9 at -5400. With
                // Update wrapping any item past 600 back by 6000, the ten items cover one
                // 6000-unit loop.
                items[i].transform.localPosition = new Vector3(i * -600, 0, 0);
            }
            for (int i = 0; i < items_Sprite.Count; i++)
            {
                items_Sprite[i].gameObject.SetActive(false);
            }
            GameObject.SetActive(false);
        }

        /// <summary>
        /// Entry point for one presentation. Reset runs first, so a show already in progress is cut
        /// off. Fishes must be non-empty and its first Gold non-zero for the ratio. For example,
        /// SumGold 3000 with a first Gold of 1000 gives Rate 3, and the reel can then stop on item
        /// 3 or 8.
        /// </summary>
        public void FlyRate(M2C_FishDie info,Vector3 die_Pos,int boss_rate,EPlayerPosition pos)
        {
            Reset();
            FishDie_Info = info;
            Rate = FishDie_Info.SumGold / FishDie_Info.Fishes[0].Gold;
            SetFinalIndex();
            GameObject.SetActive(true);
            this.pos = pos;
            // The player at this seat is used later to choose the target corner and to credit the
            // score.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            PlayShow(die_Pos, boss_rate);
        }

        /// <summary>
        /// Maps Rate to two reel indices: 2 gives 4 and 9, 3 gives 3 and 8, 4 gives 2 and 7, 5
        /// gives 1 and 6, and 10 gives 0 and 5. Any other Rate leaves the list empty. A new list
        /// replaces the old one on every call.
        /// </summary>
        private void SetFinalIndex()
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
        /// Runs from the orb clip's completion callback. The background starts at zero scale so
        /// PlayFlyRate's first tween grows it to full size.
        /// </summary>
        void Orb_Show_Finished()
        {
            orb_show_Animator.gameObject.SetActive(false);
            rate_bg_Obj.transform.localScale = Vector3.zero;
            rate_bg_Obj.gameObject.SetActive(true);          
            CoroutineManager.StartCoroutine(PlayFlyRate());
        }

        /// <summary>
        /// Timeline of the multiplier stage. Each wait roughly matches the tween before it, so the
        /// steps chain in order. PlayFont and two wobbles run alongside, and the stage ends by
        /// starting PlayCenter_Step_1.
        /// </summary>
        IEnumerator PlayFlyRate()
        {
            rate_bg_Obj.transform.DOScale(1, 1).SetEase(Ease.Linear);
            yield return new WaitForSeconds(1f);
            Rate_Obj.transform.DOLocalMove(FlyPos, 0.8f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f);
            Rate_Obj.transform.DOLocalMoveY(FlyPos.y+ offset_Fly, 0.2f);
	        // The centre frame starts growing just as the multiplier arrives, and the main-score
	        // fonts pop in parallel.
	        center_Obj.gameObject.SetActive(true);
            center_Obj.transform.DOScale(1, 0.5f).SetEase(Ease.Linear);
            CoroutineManager.StartCoroutine(PlayFont());
            yield return new WaitForSeconds(0.5f);
            center_Obj.transform.DOScale(0.8f, 0.3f).SetEase(Ease.Linear);
            // The wait below is 0.5 s against a 0.3 s shrink, leaving 0.2 s at 0.8 scale while the
            // wobble plays.
            CoroutineManager.StartCoroutine(PlayRotation());
            yield return new WaitForSeconds(0.5f);
            center_Obj.transform.DOScale(1, 0.2f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.2f);
            cannon_Rate_Obj.SetActive(true);
            cannon_Rate_TweenAlpha.PlayForward();
            // The 2 s wait covers PlayScore's 1.5 s count-up before the frame dips and the side
            // bars start.
            PlayScore();
            yield return new WaitForSeconds(2f);
            center_Obj.transform.DOLocalMoveY(-5, 0.1f);
            yield return new WaitForSeconds(0.1f);
            dian_Left_Obj.SetActive(true);
            dian_Right_Obj.SetActive(true);
            dian_Left_SpriteAnimation.Play();
            dian_Right_SpriteAnimation.Play();
            center_Obj.transform.DOScale(1.1f, 0.1f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            // Moves the top, label and bottom up to depths 12, 13 and 11 before the frame animates
            // further.
            ChangeDepth(10);
            CoroutineManager.StartCoroutine(PlayRotation());
            Rate_TweenAlpha.PlayForward();
            center_Obj.transform.DOScale(1f, 0.1f).SetEase(Ease.Linear);
            // The rest of the sequence continues from here through PlayCenter_Step_1.
            CoroutineManager.StartCoroutine(PlayCenter_Step_1());
        }

        /// <summary>
        /// Places the multiplier group at the world position passed in, sets its label such as
        /// "x50", and plays the orb clip from frame 0. That clip's completion callback set in Awake
        /// continues the sequence.
        /// </summary>
        void PlayShow(Vector3 Pos,int boss_rate)
        {
            Rate_Obj.SetActive(true);
            Rate_Obj.transform.position = Pos;
            boss_Rate_Label.text = "x" + boss_rate;
            orb_show_Animator.gameObject.SetActive(true);
            orb_show_Animator.PlayFromFrame(0);
            MusicSoundComponent.Instance.PlaySound("sound_hw_orb");
        }

        /// <summary>
        /// Offsets all three depths by the same amount, so bottom stays under top and top stays
        /// under the score label.
        /// </summary>
        void ChangeDepth(int depth)
        {
            top_Obj.GetComponent<UISprite>().depth = 2 + depth;
            total_Score_Label.depth= 3 + depth;
            bottom_Obj.GetComponent<UISprite>().depth= 1 + depth;
        }

        /// <summary>
        /// Shows the abbreviated Pb1B1 on the cannon label and counts the total label from 0 up to
        /// the first fish's Gold over 1.5 s. The getter returns the local baseScore, which stays 0,
        /// so it only supplies the start value. Each step is truncated to long before formatting.
        /// </summary>
        void PlayScore()
        {
            cannon_Rate_Label.text = GoldHelper.ToAbbreviationNumber(FishDie_Info.Pb1B1);
            double baseScore = 0;
            total_Score_Label.text = "0";
            MusicSoundComponent.Instance.PlaySound("sound_vp_num_jump");
            DOTween.To(() => { return baseScore; }, (value) =>
            {
                total_Score_Label.text = GoldHelper.ToCommasNumber((long)value);
            }, FishDie_Info.Fishes[0].Gold, 1.5f).SetEase(Ease.Linear);
        }
        /// <summary>
        /// Wobbles the multiplier around z: -5°, back to 0, then +5° and back, in 0.1 s steps for
        /// 0.4 s in total.
        /// </summary>
        IEnumerator PlayRotation()
        {
            Rate_Obj.transform.DOLocalRotate(Vector3.back * 5, 0.1f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            Rate_Obj.transform.DOLocalRotate(Vector3.zero, 0.1f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            Rate_Obj.transform.DOLocalRotate(Vector3.forward * 5, 0.1f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            Rate_Obj.transform.DOLocalRotate(Vector3.zero, 0.1f).SetEase(Ease.Linear);
        }
        /// <summary>
        /// Pops the main score title at the seat's corner. Depths -19 and -20 keep both fonts
        /// behind the centre frame until a later stage sets 19 and 20. The title starts at double
        /// white, pulses in scale 0.8, 1, 0.8, 1, and its tint fades back to plain white over 0.1
        /// s. PlayAlphaFont adds a flash copy partway through.
        /// </summary>
        IEnumerator PlayFont()
        {
            font_1_Spirte.depth = -19;
            font_2_Spirte.depth = -20;
            mainScore_Obj.SetActive(true);
            mainScore_Obj.transform.localPosition = MainScore_Target[GetTargetPos()];
            font_1_Spirte.color = Color.white*2;
            font_1_Obj.transform.DOScale(0.8f, 0.2f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.2f);
            font_1_Obj.transform.DOScale(1f, 0.3f).SetEase(Ease.Linear);
            CoroutineManager.StartCoroutine(PlayAlphaFont());
            yield return new WaitForSeconds(0.3f);
            font_1_Obj.transform.DOScale(0.8f, 0.3f).SetEase(Ease.Linear);
            DOTween.To(() =>
            {
                return 2f;
            }, (value) =>
            {
                font_1_Spirte.color = Color.white * value;
            }, 1f, 0.1f);
            yield return new WaitForSeconds(0.3f);
            font_1_Obj.transform.DOScale(1, 0.2f).SetEase(Ease.Linear);

        }
        /// <summary>
        /// Returns the seat whose corner positions to use. When the scene's IsNeedInvert is set,
        /// each seat maps to the diagonally opposite one: left_bottom to right_up, right_bottom to
        /// left_up, left_up to right_bottom, and any other seat to left_bottom. Otherwise it is the
        /// player's own seat.
        /// </summary>
        EPlayerPosition GetTargetPos()
        {
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (player.PlayerPosition == EPlayerPosition.left_bottom)
                {
                    return EPlayerPosition.right_up;
                }
                else if (player.PlayerPosition == EPlayerPosition.right_bottom)
                {
                    return EPlayerPosition.left_up;
                }
                else if (player.PlayerPosition == EPlayerPosition.left_up)
                {
                    return EPlayerPosition.right_bottom;
                }
                else
                {
                    return EPlayerPosition.left_bottom;
                }
            }
            else
            {
                return player.PlayerPosition;
            }
        }

        /// <summary>
        /// After 0.8 / 6 ≈ 0.133 s, flashes font_2 as a bright half-transparent copy. It grows from
        /// 1.15 to 1.6 to 1.65 in two 1/30 s steps, then shrinks to 1 over 0.133 s and is hidden by
        /// zero scale.
        /// </summary>
        IEnumerator PlayAlphaFont()
        {
            yield return new WaitForSeconds(0.8f / 6);
            font_2_Spirte.color = Color.white * 2;
            font_2_Spirte.alpha = 0.5f;
            font_2_Obj.transform.localScale = Vector3.one * 1.15f;
            font_2_Obj.transform.DOScale(1.6f, 0.8f / 24).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 24);
            font_2_Obj.transform.DOScale(1.65f, 0.8f / 24).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 24);
            font_2_Obj.transform.DOScale(1f, 0.8f / 6).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 6);
            font_2_Obj.transform.localScale = Vector3.zero;
        }

        /// <summary>
        /// Shows the centre title, turns on side-bar tracking, and bounces top_Obj 169, 184, 176,
        /// 179. PlayCenter_Step_2 starts during the bounce. Top tracking is enabled only after the
        /// last move, because Update would otherwise overwrite those tweens. 179 is the base y that
        /// Update's formula uses at scale 0.75.
        /// </summary>
        IEnumerator PlayCenter_Step_1()
        {
            font_Obj.SetActive(true);
            font_Sprite.alpha = 1;
            yield return new WaitForSeconds(0.1f);
            font_Obj.transform.DOScale(0.8f, 0.8f / 6).SetEase(Ease.Linear);
            isBeginUpdate_Dian = true;
            MusicSoundComponent.Instance.PlaySound("sound_vp_winpoints_ratiobox");
            top_Obj.transform.DOLocalMoveY(169, 0.1f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.1f);
            top_Obj.transform.DOLocalMoveY(184, 0.8f / 24).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 24);     
            CoroutineManager.StartCoroutine(PlayCenter_Step_2());
            top_Obj.transform.DOLocalMoveY(176, 0.8f / 24).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 24);
            top_Obj.transform.DOLocalMoveY(179, 0.8f / 24).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 24);
            isBeginUpdate_Top = true;
        }
        /// <summary>
        /// Runs 11 rounds of four 1/15 s pulses, about 2.93 s, each round centred 0.05 smaller:
        /// round 0 is around 0.75 and round 10 around 0.25. Through Update, top_Obj follows: at
        /// scale 0.25, y = 179 + (-0.5 / 0.01) * 2.3 = 64. The ratio then picks the reel branch or
        /// the short close.
        /// </summary>
        IEnumerator PlayCenter_Step_2()
        {
            for (int i = 0; i < 11; i++)
            {
                font_Obj.transform.DOScale(0.75f - i * 0.05f, 0.8f / 12).SetEase(Ease.Linear);
                yield return new WaitForSeconds(0.8f / 12);
                font_Obj.transform.DOScale(0.78f - i * 0.05f, 0.8f / 12).SetEase(Ease.Linear);
                yield return new WaitForSeconds(0.8f / 12);
                font_Obj.transform.DOScale(0.72f - i * 0.05f, 0.8f / 12).SetEase(Ease.Linear);
                yield return new WaitForSeconds(0.8f / 12);
                font_Obj.transform.DOScale(0.75f - i * 0.05f, 0.8f / 12).SetEase(Ease.Linear);
                yield return new WaitForSeconds(0.8f / 12);
            }
            if (Rate > 1)
            {
                // Top tracking must be off before top_Obj is tweened directly here.
                isBeginUpdate_Top = false;
                font_Obj.transform.DOScale(0.6f, 0.8f / 12).SetEase(Ease.Linear);
                top_Obj.transform.DOLocalMoveY(128, 0.8f / 12).SetEase(Ease.Linear);
                yield return new WaitForSeconds(0.8f / 12);
                top_Obj.transform.DOLocalMoveY(203, 1.2f / 6).SetEase(Ease.Linear);
                font_Obj.transform.DOScale(1, 1.2f / 6).SetEase(Ease.Linear);
                yield return new WaitForSeconds(1.2f / 6);
                // Bar tracking stops once top reaches 203, so the bottom can be pinned at -210
                // instead of following top.
                isBeginUpdate_Dian = false;
                bottom_Obj.transform.localPosition=new Vector3(0,-210,0);
                font_Obj.transform.DOScale(1.58f, 2.4f).SetEase(Ease.Linear);
                // The vampire tip and reel run from here, while the title keeps growing to 1.58
                // and fades out after 2 s.
                CoroutineManager.StartCoroutine(PlayCenter_Step_3_Awake());
                yield return new WaitForSeconds(2f);
                DOTween.To(() =>
                {
                    return 1f;
                }, (value) =>
                {
                    font_Sprite.alpha = value;
                }, 0f, 0.8f / 1.2f).SetEase(Ease.Linear);
            }
            else
            {
                // Ratio of 1 or less: the frame collapses without the reel. Top drops to 41 while
                // the title shrinks to 0.25, then the boom stage follows.
                isBeginUpdate_Top = false;
                font_Obj.transform.DOScale(0.44f, 0.1f).SetEase(Ease.Linear);
                top_Obj.transform.DOLocalMoveY(110, 0.1f).SetEase(Ease.Linear);
                yield return new WaitForSeconds(0.1f);
                top_Obj.transform.DOLocalMoveY(41, 0.1f).SetEase(Ease.Linear);
                font_Obj.transform.DOScale(0.25f, 0.1f).SetEase(Ease.Linear).onComplete= () =>
                {
                    MusicSoundComponent.Instance.PlaySound("sound_vp_winpoints_shut");
                    isBeginUpdate_Dian = false;
                    // -48 is where Update puts the bottom when top is at 41 (-48 - 0), so pinning
                    // it here leaves the frame in the same shape once tracking stops.
                    bottom_Obj.transform.localPosition = new Vector3(0, -48, 0);
                    font_Obj.transform.localScale = Vector3.zero;
                    CoroutineManager.StartCoroutine(PlayCenter_Step_3());
                };
            }
        }

        /// <summary>
        /// Fades in the red-moon tip over 0.2 s and slides the vampire and moon apart over 2.4 s,
        /// then fades the tip out after 2 s. 0.4 s later it starts the reel: Speed 2000, timer
        /// cleared, random ScrollTime and DelayTime, and speed lines on. State is set to Start
        /// last, which is what makes Update begin moving the items.
        /// </summary>
        IEnumerator PlayCenter_Step_3_Awake()
        {
            MusicSoundComponent.Instance.PlayMusic("bg_bf_power_fight");
            MusicSoundComponent.Instance.PlaySound("sound_vp_revenge_box");
            MusicSoundComponent.Instance.PlaySound("sound_vp_revenge_voice");
            awake_Tip_Obj.gameObject.SetActive(true);
            awake_TweenAlpha.duration = 0.2f;
            awake_TweenAlpha.PlayForward();
            redLine_1_SpriteAnimation.Play();
            redLine_2_SpriteAnimation.Play();
            awake_Vampire_TweenPosition.PlayForward();
            awake_Red_Moon_TweenPosition.PlayForward();
            awake_Red_Moon_Obj.transform.DOScale(Vector3.one, 0.2f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.2f);
            awake_Vampire_Obj.transform.DOLocalMove(new Vector3(-400, -66, 0), 2.4f).SetEase(Ease.Linear);
            awake_Red_Moon_Obj.transform.DOLocalMove(new Vector3(500, 38, 0), 2.4f).SetEase(Ease.Linear);
            awake_Red_Moon_Obj.transform.DOScale(new Vector3(1.2f, 1.2f, 1.2f), 2.4f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(2f);
            awake_TweenAlpha.duration = 0.8f / 1.2f;
            awake_TweenAlpha.PlayReverse();
            yield return new WaitForSeconds(0.8f / 2);
            MusicSoundComponent.Instance.PlaySound("sound_vp_power_start");
            MusicSoundComponent.Instance.PlayLoopSound("sound_vp_power_boost");
            scroll_Obj.SetActive(true);
            scroll_TweenAlpha.PlayForward();
            Speed = 2000;
            isResult = false;
            time = 0;
            ScrollTime = Random.Range(4f, 5f);
            DelayTime = Random.Range(3f, 4f);
            CanCreateSpeedLine = true;
            CoroutineManager.StartCoroutine(CreateSpeedLine());
            State = E_Vampire_State.Start;
        }

        /// <summary>
        /// Closing stage for a ratio of 1 or less. The boom plays for 1 s while the side bars fade
        /// over 0.2 s. After 0.6 s more, both fonts move to depths 19 and 20 in front, the frame
        /// slides to the seat's centre target over 1 s, and PlayMainScore follows.
        /// </summary>
        IEnumerator PlayCenter_Step_3()
        {
            center_boom_SpriteAnimation.gameObject.SetActive(true);
            center_boom_SpriteAnimation.Play();
            DOTween.To(() =>
            {
                return 1f;
            }, (value) =>
            {
                dian_Left_Sprite.alpha = dian_Right_Sprite.alpha = value;
            }, 0f, 0.2f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(1f);
            center_boom_SpriteAnimation.gameObject.SetActive(false);
            yield return new WaitForSeconds(0.6f);
            font_1_Spirte.depth =19;
            font_2_Spirte.depth = 20;
            center_Obj.transform.DOLocalMove(Center_Target[GetTargetPos()], 1f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(1f);
            CoroutineManager.StartCoroutine(PlayMainScore());
        }

        /// <summary>
        /// Grows the super win badge over 0.3 s, holds for 2 s, then fades both the main score and
        /// the centre. The centre fade finishing calls OnCenterAlphaFinished.
        /// </summary>
        IEnumerator PlayMainScore()
        {
            superWin_Obj.transform.DOScale(Vector3.one, 0.3f).SetEase(Ease.Linear);
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_youwin");
            yield return new WaitForSeconds(0.3f);
            yield return new WaitForSeconds(2f);
            mainScore_TweenAlpha.PlayForward();
            center_TweenAlpha.PlayForward();
        }


        /// <summary>
        /// Per-frame driver. The flags link the parts of the frame, and State runs the reel. For
        /// example, title scale 0.65 puts top at 179 + (-0.1 / 0.01) * 2.3 = 156. Top at 179 gives
        /// bars of (88 + 138 * 2) * 1.36 = 495 and a bottom at -186.
        /// </summary>
        public void Update()
        {
            if (isBeginUpdate_Top)
            {
                float value = font_Obj.transform.localScale.x - 0.75f;
                top_Obj.transform.localPosition = new Vector3(0, 179 + (value / 0.01f) * 2.3f, 0);
            }
            if (isBeginUpdate_Dian)
            {
                float value = top_Obj.transform.localPosition.y - 41;
                dian_Left_Sprite.height = dian_Right_Sprite.height = (int)((88 + value * 2f) * 1.36f);
                bottom_Obj.transform.localPosition = new Vector3(0, -48 - value, 0);
            }
            switch (State)
            {
                // Start state: every item moves right and wraps by 6000 once past 600, keeping the
                // ten-item loop. Speed rises 3800 per second, from 2000 to 3900 in about half a
                // second, and may overshoot by one frame's step. After ScrollTime the state
                // becomes End.
                case E_Vampire_State.Start:                   
                    for (int i = 0; i < items.Count; i++)
                    {
                        float pos_X = Speed * Time.deltaTime + items[i].transform.localPosition.x;
                        items[i].transform.localPosition = new Vector3(pos_X, 0, 0);
                        if (items[i].transform.localPosition.x > 600)
                        {
                            pos_X = pos_X - 6000;
                            items[i].transform.localPosition = new Vector3(pos_X, 0, 0);
                        }
                    }
                    time += Time.deltaTime;
                    if (time > ScrollTime)
                    {
                        time = 0;
                        isResult = false;
                        State = E_Vampire_State.End;
                    }
                    if (Speed < 3900)
                    {
                        Speed += 3800 * Time.deltaTime;
                    }
                    break;
                // End state: Speed falls 1100 per second toward about 1000. Until DelayTime has
                // passed, items only scroll.
                case E_Vampire_State.End:
                    if (Speed > 1000)
                    {
                        Speed -= 1100 * Time.deltaTime;
                    }
                    if (time > DelayTime)
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            float pre_X = items[i].transform.localPosition.x;
                            float pos_X = Speed * Time.deltaTime + items[i].transform.localPosition.x;
                            // Snaps the first allowed item that crosses the stop line x = -600
                            // this frame to exactly -600. Other items still move their full step
                            // that frame. isResult blocks a second snap.
                            if (FinalindexList.Contains(i) && pos_X >= -600 && pre_X <= -600 && !isResult)
                            {
                                FinalIndex = i;
                                pos_X = -600;
                                isResult = true;
                                CanCreateSpeedLine = false;
                            }
                            items[i].transform.localPosition = new Vector3(pos_X, 0, 0);
                            if (items[i].transform.localPosition.x > 600)
                            {
                                pos_X = pos_X - 6000;
                                items[i].transform.localPosition = new Vector3(pos_X, 0, 0);
                            }
                        }
                    }
                    else
                    {
                        for (int i = 0; i < items.Count; i++)
                        {
                            float pos_X = Speed * Time.deltaTime + items[i].transform.localPosition.x;
                            items[i].transform.localPosition = new Vector3(pos_X, 0, 0);
                            if (items[i].transform.localPosition.x > 600)
                            {
                                pos_X = pos_X - 6000;
                                items[i].transform.localPosition = new Vector3(pos_X, 0, 0);
                            }
                        }
                    }
                    time += Time.deltaTime;
                    // The snap frame ends the reel: State None stops all item motion, and
                    // SetPosition plays the stop sounds and the result.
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
        /// Stops the boost loop, plays the stop and orb sounds, and starts the result animation.
        /// </summary>
        void SetPosition()
        {
            MusicSoundComponent.Instance.StopLoopSound("sound_vp_power_boost");
            MusicSoundComponent.Instance.PlaySound("sound_vp_power_stop_02");
            MusicSoundComponent.Instance.PlaySound("sound_hw_orb");
            CoroutineManager.StartCoroutine(ScrollFinal());
        }
        /// <summary>
        /// The orb plays for 0.4 s, which is the same wait used here, then the chosen item's result
        /// sprite appears at double white with half alpha. It pulses 1.3, 1, 1.2, 1, 1.1, 1 with
        /// shorter steps each time, is hidden, and the final count-up starts.
        /// </summary>
        IEnumerator ScrollFinal()
        {
            CoroutineManager.StartCoroutine(DelayHideOrb());
            yield return new WaitForSeconds(0.8f /2);
            items_Sprite[FinalIndex].gameObject.SetActive(true);
            items_Sprite[FinalIndex].color = Color.white * 2;
            items_Sprite[FinalIndex].alpha = 0.5f;
            items_Sprite[FinalIndex].transform.localScale = Vector3.one;
            items_Sprite[FinalIndex].transform.DOScale(1.3f, 0.8f / 4).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 4);
            items_Sprite[FinalIndex].transform.DOScale(1, 0.8f / 4).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 4);
            items_Sprite[FinalIndex].transform.DOScale(1.2f,0.8f/6).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 6);
            items_Sprite[FinalIndex].transform.DOScale(1, 0.8f / 6).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 6);
            items_Sprite[FinalIndex].transform.DOScale(1.1f, 0.8f/12).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f/ 12);
            items_Sprite[FinalIndex].transform.DOScale(1, 0.8f/ 12).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.8f / 6);
            items_Sprite[FinalIndex].gameObject.SetActive(false);
            CoroutineManager.StartCoroutine(PlayFinalScore());
        }

        /// <summary>
        /// Spawns speed lines in bursts while the flag is set. Burst size is max(15, 35 * Speed /
        /// 3900) truncated: 35 at 3900, 17 at 2000, and 15 at 1000. Lines in a burst are spaced by
        /// a random 39 / Speed to 78 / Speed seconds, about 0.01 to 0.02 s at 3900, and bursts are
        /// separated by 390 / Speed, which is 0.1 s at 3900.
        /// </summary>
        IEnumerator CreateSpeedLine()
        {
            lastIndex = -1;
            while (CanCreateSpeedLine)
            {
                float speed = 35 * Speed / 3900;
                speed = speed > 15 ? speed : 15;
                int count = (int)speed; 
                for (int i = 0; i < count; i++)
                {
                    if (CanCreateSpeedLine)
                    {
                        Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetSpeedLine().Play(GetSpeedLinePos(), Speed);
                        float pos_Y = Random.Range(39 / Speed, 78 / Speed);
                        yield return new WaitForSeconds(pos_Y);
                    }
                }
                yield return new WaitForSeconds(390 / Speed);
            }
        }

        /// <summary>
        /// Picks a speed-line height that differs from the previous one. After the first call, the
        /// previous index is removed, so Random.Range(0, 22) picks among the other 22. The choice
        /// is mapped back with IndexOf. For example, with last = 5 and pick 5, the value is the one
        /// at old index 6, so lastIndex becomes 6. Duplicate heights map to their first index.
        /// </summary>
        float GetSpeedLinePos()
        {
            List<int> list = new List<int>();
            if (lastIndex != -1)
            {
                list.AddRange(Points_List);
                list.RemoveAt(lastIndex);
                lastIndex = Random.Range(0, 22);
            }
            else
            {
               list.AddRange(Points_List);
               lastIndex = Random.Range(0, 23);
            }
            int pos_Y=list[lastIndex];
            int index = Points_List.IndexOf(pos_Y);
            lastIndex = index;
            return pos_Y;
        }

        /// <summary>
        /// Shows and plays the orb for 0.4 s, then hides it; ScrollFinal reveals the result after
        /// the same delay.
        /// </summary>
        IEnumerator DelayHideOrb()
        {
            orb_SpriteAnimation.gameObject.SetActive(true);
            orb_SpriteAnimation.Play();
            yield return new WaitForSeconds(0.8f / 2);
            orb_SpriteAnimation.gameObject.SetActive(false);
        }

        /// <summary>
        /// After about 0.333 s, fades the reel background over 1.5 s. The total counts from the
        /// first fish's Gold up to SumGold over 2 s with a looping sound, so the label continues
        /// from where PlayScore stopped. Then top and bottom return to 41 and -48, the bars, mask
        /// and items fade, the fonts move in front, and the frame slides to the seat target over
        /// 1.33 s.
        /// </summary>
        IEnumerator PlayFinalScore()
        {
            double baseScore = FishDie_Info.Fishes[0].Gold;
            yield return new WaitForSeconds(0.8f/2/1.2f);
            DOTween.To(() =>
            {
                return 1f;
            }, (value) =>
            {
                texture_Bg.alpha = value;
            }, 0f, 1.5f).SetEase(Ease.Linear);       
            MusicSoundComponent.Instance.PlayLoopSound("sound_px_power_num");
            DOTween.To(() => { return baseScore; }, (value) =>
            {
                total_Score_Label.text = GoldHelper.ToCommasNumber((long)value);
            }, FishDie_Info.SumGold, 2f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(2f);
            MusicSoundComponent.Instance.StopLoopSound("sound_px_power_num");
            MusicSoundComponent.Instance.PlaySound("sound_vp_power_num_stop");
            yield return new WaitForSeconds(0.33f);
            top_Obj.transform.DOLocalMoveY(41, 1.2f / 3.6f).SetEase(Ease.Linear);
            bottom_Obj.transform.DOLocalMoveY(-48, 1.2f / 3.6f).SetEase(Ease.Linear);
            DOTween.To(() =>
            {
                return 1f;
            }, (value) =>
            {
                dian_Left_Sprite.alpha = dian_Right_Sprite.alpha = value;
            }, 0f, 0.26f).SetEase(Ease.Linear);
            DOTween.To(() =>
            {
                return 1f;
            }, (value) =>
            {
                mask.alpha = value;
            }, 0f, 0.2f).SetEase(Ease.Linear);
            item_TweenAlpha.PlayForward();
            yield return new WaitForSeconds(0.8f / 1.2f);
            font_1_Spirte.depth = 19;
            font_2_Spirte.depth = 20;          
            center_Obj.transform.DOLocalMove(Center_Target[GetTargetPos()], 1.33f).SetEase(Ease.Linear);
            CoroutineManager.StartCoroutine(PlayMainScore_Awake());
        }

        /// <summary>
        /// The 1.33 s wait matches the frame's slide in PlayFinalScore. The vampire badge then
        /// grows, the boom plays for 1 s, and after 2 s more the same fades as PlayMainScore end
        /// the show through OnCenterAlphaFinished.
        /// </summary>
        IEnumerator PlayMainScore_Awake()
        {
            yield return new WaitForSeconds(1.33f);
            vampire_Obj.transform.DOScale(Vector3.one, 0.2f).SetEase(Ease.Linear);
            boom_Obj.SetActive(true);
            boom_SpriteAnimation.Play();
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_powerup_win");
            yield return new WaitForSeconds(1f);
            boom_Obj.SetActive(false);
            yield return new WaitForSeconds(2f);
            mainScore_TweenAlpha.PlayForward();
            center_TweenAlpha.PlayForward();         
        }

        /// <summary>
        /// Finishes a run for either branch. It credits SumGold to the player, acknowledges the
        /// award only for the local player, unlocks firing and restores the background music. For
        /// the local player it may raise the evaluation event, judged on SumGold / Pb1B1. Reset
        /// runs last, so every value above is read before FishDie_Info is cleared.
        /// </summary>
        private void OnCenterAlphaFinished()
        {
            player.AddScore(FishDie_Info.SumGold);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                FishHelper.RequestAckAward(FishDie_Info.AwardNoticeId);
            }
            OpenLockFire();
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                if (FishHelper.GetIsBigWin_Hw(EDie_FishType.Vampire, FishDie_Info.SumGold / FishDie_Info.Pb1B1))
                {
                    Game.EventSystem.Run("Show_GoodEvaluate");
                }
            }
            Reset();
        }

        /// <summary>
        /// For the local player, firing and cannon events are enabled again. For every player, the
        /// boss block flag is cleared, and the cannon's fire effect is turned off unless
        /// isBlockState is still set.
        /// </summary>
        private void OpenLockFire()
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
        /// Acts only while a show is running for the player at the leaving seat. Reset ends it
        /// without crediting the score. The boost loop and music are handled here because Reset
        /// does not touch sound.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if (player != null && player.PlayerPosition == pos && GameObject.activeSelf)
            {
                Reset();
                MusicSoundComponent.Instance.StopLoopSound("sound_vp_power_boost");
                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            }
        }
    }
}
