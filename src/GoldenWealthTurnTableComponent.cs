/*
 * Drives the turntable reward sequence for an M_GoldenWealth_Die result. Play stores the kill
 * data, builds and shuffles the award list, and resets the widget through Init. The widget then
 * fades in and moves either to the panel centre (own kill) or to the killer's seat. When that move
 * finishes, BeginPlay spins the dish and three pointers so that each pointer stops on its preset
 * award, while pointer triggers light the slots they pass over. The third pointer's finish starts
 * settlement: scores are shown, an optional big-win panel plays, and BigWinOver hands the total to
 * FishAwardComponent. Award type values index Guang_List, the angle table and the score table
 * alike.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public class GoldenWealthTurnTableComponent : Component
    {
        /// <summary>
        /// Layer a collider must be on to count as a slot marker in the three pointer trigger
        /// handlers; it is resolved once, when the type is first used.
        /// </summary>
        public static readonly int layer_int = LayerMask.NameToLayer("mmjl_default");

        private Transform trans;
        private EPlayerPosition pos;
        /// <summary>
        /// Total gold passed on to the big-win panel and to FishAwardComponent at the end; the
        /// turntable itself never computes it.
        /// </summary>
        private long sumGold;
        private long AwardNoticeId;
        private long KillPlayerId;
        /// <summary>
        /// Base for slot scores: GetScroe returns pb times 20, 30, 50, 80 or 100.
        /// </summary>
        private int pb;
        /// <summary>
        /// Player at pos, captured in Play; BigWinOver uses it after the sequence, so Play must run
        /// before any finish callback.
        /// </summary>
        private Player player;

        public CoroutineManager CoroutineManager { get; private set; }
        /// <summary>
        /// Local positions of the seat anchors, filled one frame after Awake by SetTarget;
        /// GetTarget reads it when another player's widget moves to their seat.
        /// </summary>
        public Dictionary<EPlayerPosition, Vector3> PlayerTarget { get; private set; }

        private GameObject Center_Obj;
        private TweenScale Center_TweenScale;
        private TweenPosition Center_TweenPosition;

        private GameObject TurnTable;

        private GameObject PanZi;
        private GameObject Guang;
        /// <summary>
        /// Highlight objects on the dish, indexed by award type value (0..5) in the pointer finish
        /// handlers and by trigger slot key in SetActive, so child order must match those values.
        /// </summary>
        private List<GameObject> Guang_List;

        private GameObject Aim_1;
        private GameObject Aim_2;
        private GameObject Aim_3;

        private GameObject Award;
        private GameObject Award_1; // 金币奖励父物体
        private GameObject GoldenWealth_1; // 财宝奖励父物体
        private UILabel Gold_1;
        private GameObject Award_2;
        private GameObject GoldenWealth_2;
        private UILabel Gold_2;
        private GameObject Award_3;
        private GameObject GoldenWealth_3;
        private UILabel Gold_3;
        private GameObject Two_Parent; //全中所展示的父物体
        private GameObject Block;
        private TweenRotation PanZi_Rotation;
        private TweenRotation Aim_1_Rotation;
        private TweenRotation Aim_2_Rotation;
        private TweenRotation Aim_3_Rotation;
        private TweenAlpha Center_TweenAlpha;
        private GameObject Gold_1_Parent;
        private GameObject Gold_2_Parent;
        private GameObject Gold_3_Parent;


        private M_GoldenWealth_Die info;
        private bool IsSelf;
        /// <summary>
        /// Final dish angle, baseAngle plus 1..359 degrees; the pointer targets add its part beyond
        /// baseAngle so the pointers land relative to where the dish stops.
        /// </summary>
        private int PanZiFinalAngle;

        /// <summary>
        /// Slot key (0..5) mapped to the pointer indices (0, 1, 2) currently over that slot;
        /// rebuilt empty on every Init.
        /// </summary>
        public Dictionary<int, List<int>> LastTrigger_Dic { get; set; }
        public Dictionary<int, int> Award_Dic { get; set; }
        /// <summary>
        /// Award type per pointer, in pointer order after shuffling; indices 0, 1 and 2 are read
        /// directly, so the list must hold at least three entries.
        /// </summary>
        private IList<int> FinalResult;

        /// <summary>
        /// Set when the spin starts in BeginPlay and cleared in Init, so trigger contacts before
        /// the spin leave the highlights untouched.
        /// </summary>
        private bool isFinalStage;

        private GameObject Center;
        private Spine.Unity.SkeletonAnimation effect_Spine;

        /// <summary>
        /// Award type values as stored in FinalResult; value 0 is golden wealth, which scores 0 in
        /// GetScroe and shows the golden-wealth icon instead of a number.
        /// </summary>
        enum E_GoldenWealth_AwardType
        {
            GoldenWealth = 0,
            Brid_x20 = 1,
            Brid_x30 = 2,
            Brid_x50 = 3,
            Brid_x80 = 4,
            Brid_x100 = 5,
        }

        /// <summary>
        /// Seven full turns (2520 degrees) that the dish spins before its random remainder.
        /// </summary>
        private int baseAngle = 360 * 7;

        /// <summary>
        /// Instantiates the turntable prefab, binds child objects by path and hooks the
        /// tween-finished and trigger callbacks. Seat lookup is deferred to SetTarget, which also
        /// hides the object.
        /// </summary>
        public void Awake()
        {
            var bundle = ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishInGameGoldenWealthBundleName, "ui_ingame_goldenWealth_turntable") as GameObject;
            GameObject = UnityEngine.Object.Instantiate(bundle) as GameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            this.CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            trans = GameObject.transform;

            FinalResult = new List<int>();

            #region 初始化组件

            Center = trans.Find("Center").gameObject;

            Center_Obj = Center.transform.Find("center").gameObject;
            Center_TweenScale = Center_Obj.GetComponent<TweenScale>();
            Center_TweenPosition = Center_Obj.GetComponent<TweenPosition>();

            TurnTable = Center_Obj.transform.Find("turntable").gameObject;

            PanZi = TurnTable.transform.Find("panzi").gameObject;
            effect_Spine = PanZi.transform.Find("effect").GetComponent<Spine.Unity.SkeletonAnimation>();
            PanZi_Rotation = PanZi.GetComponent<TweenRotation>();
            Guang = PanZi.transform.Find("guang").gameObject;
            Guang_List = new List<GameObject>();
            for (int i = 0; i < Guang.transform.childCount; i++)
            {
                Guang_List.Add(Guang.transform.GetChild(i).gameObject);
            }

            Aim_1 = TurnTable.transform.Find("Aim_1").gameObject;
            Aim_2 = TurnTable.transform.Find("Aim_2").gameObject;
            Aim_3 = TurnTable.transform.Find("Aim_3").gameObject;

            Award = Center_Obj.transform.Find("award").gameObject;
            Award_1 = Award.transform.Find("award_1").gameObject;
            Gold_1_Parent = Award_1.transform.Find("gold").gameObject;
            Gold_1 = Gold_1_Parent.transform.Find("Gold").GetComponent<UILabel>();
            GoldenWealth_1 = Award_1.transform.Find("goldenWealth").gameObject;

            Award_2 = Award.transform.Find("award_2").gameObject;
            Gold_2_Parent = Award_2.transform.Find("gold").gameObject;
            Gold_2 = Gold_2_Parent.transform.Find("Gold").GetComponent<UILabel>();
            GoldenWealth_2 = Award_2.transform.Find("goldenWealth").gameObject;

            Award_3 = Award.transform.Find("award_3").gameObject;
            Gold_3_Parent = Award_3.transform.Find("gold").gameObject;
            Gold_3 = Gold_3_Parent.transform.Find("Gold").GetComponent<UILabel>();
            GoldenWealth_3 = Award_3.transform.Find("goldenWealth").gameObject;

            Two_Parent = Award.transform.Find("two").gameObject;
            Block = trans.Find("block").gameObject;

            Aim_1_Rotation = Aim_1.GetComponent<TweenRotation>();
            Aim_2_Rotation = Aim_2.GetComponent<TweenRotation>();
            Aim_3_Rotation = Aim_3.GetComponent<TweenRotation>();

            Center_TweenAlpha = Center_Obj.GetComponent<TweenAlpha>();

            #endregion


            // The move tween finishing starts the spin; each pointer tween finishing lights its
            // slot, and only the third one starts settlement.
            Center_TweenPosition.AddOnFinished(OnTweenPositionFinished);
            Aim_1_Rotation.AddOnFinished(OnTween_1RotaionFinished);
            Aim_2_Rotation.AddOnFinished(OnTween_2RotaionFinished);
            Aim_3_Rotation.AddOnFinished(OnTween_3RotaionFinished);
            // Each pointer's trigger reports into SetDic with its own pointer index: 0, 1 or 2.
            Aim_1.transform.GetComponent<TriggerBehaviour>().action = OnTriggerEnter;
            Aim_2.transform.GetComponent<TriggerBehaviour>().action = OnTriggerEnter_2;
            Aim_3.transform.GetComponent<TriggerBehaviour>().action = OnTriggerEnter_3;

            PlayerTarget = new Dictionary<EPlayerPosition, Vector3>();

            Award_Dic = new Dictionary<int, int>
            {
                { 0, 2 },
                { 1, 0 },
                { 2, 4 },
                { 3, 1 },
                { 4, 5 },
                { 5, 3 }
            };

            // Runs one frame later and ends by deactivating the object until Play.
            CoroutineManager.StartCoroutine(SetTarget());

            // The Spine effect draws one order above the panel so the boom animation renders over
            // the dish.
            effect_Spine.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.GoldenWheath_Turntable + 1;
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.GoldenWheath_Turntable;
        }

        /// <summary>
        /// Waits one frame, then reads the seat anchor positions; the Fish_Hw_Game scene uses the
        /// anchors with the _1 suffix, other scenes use the plain ones.
        /// </summary>
        public IEnumerator SetTarget()
        {
            yield return null;

            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                PlayerTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom_1").localPosition;
                PlayerTarget[EPlayerPosition.left_up] = trans.Find("left_up_1").localPosition;
                PlayerTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom_1").localPosition;
                PlayerTarget[EPlayerPosition.right_up] = trans.Find("right_up_1").localPosition;
            }
            else
            {
                PlayerTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").localPosition;
                PlayerTarget[EPlayerPosition.left_up] = trans.Find("left_up").localPosition;
                PlayerTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").localPosition;
                PlayerTarget[EPlayerPosition.right_up] = trans.Find("right_up").localPosition;
            }

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Returns every animated part to its start state: rewinds the tweens, places the centre at
        /// the given world position at half scale, hides awards, Block and highlights, clears
        /// trigger tracking and puts the pointers back at 0, +30 and -30 degrees.
        /// </summary>
        private void Init(Vector3 pos)
        {
            // Stopping coroutines first keeps a previous sequence's pending steps from acting on
            // the freshly reset widget.
            CoroutineManager.StopAllCoroutines();

            effect_Spine.gameObject.SetActive(false);
            isFinalStage = false;
            Center_TweenPosition.ResetToBeginning();
            Center_TweenScale.ResetToBeginning();
            PanZi_Rotation.ResetToBeginning();
            Aim_1_Rotation.ResetToBeginning();
            Aim_2_Rotation.ResetToBeginning();
            Aim_3_Rotation.ResetToBeginning();

            Center_Obj.transform.position = pos;
            Center_Obj.transform.localScale = Vector3.one * 0.5f;
            Award.SetActive(false);
            Block.SetActive(false);
            PanZi.transform.localEulerAngles = Vector3.zero;

            for (int i = 0; i < Guang_List.Count; i++)
            {
                Guang_List[i].SetActive(false);
            }

            LastTrigger_Dic = new Dictionary<int, List<int>>
            {
                { 0, new List<int>() },
                { 1, new List<int>() },
                { 2, new List<int>() },
                { 3, new List<int>() },
                { 4, new List<int>() },
                { 5, new List<int>() }
            };

            // All pointers share one pivot offset and differ only in starting angle; these angles
            // match the from values set in PlayAim_2 and PlayAim_3.
            Aim_1.transform.localPosition = Aim_2.transform.localPosition = Aim_3.transform.localPosition = new Vector3(0, 43, 0);
            Aim_1.transform.localEulerAngles = Vector3.zero;
            Aim_2.transform.localEulerAngles = Vector3.forward * 30;
            Aim_3.transform.localEulerAngles = Vector3.back * 30;

            Award_1.SetActive(false);
            Award_2.SetActive(false);
            Award_3.SetActive(false);
            Two_Parent.SetActive(false);

            Center_Obj.SetActive(true);
        }

        /// <summary>
        /// Only single-character names on the marker layer count, and the name is parsed as the
        /// slot number; for example, a collider named "3" marks slot 3 for pointer 0.
        /// </summary>
        private void OnTriggerEnter(Collider other)
        {
            if (isFinalStage && other.gameObject.layer == layer_int && other.gameObject.name.Length == 1)
            {
                SetDic(Convert.ToInt16(other.gameObject.name), 0);
            }
        }

        private void OnTriggerEnter_2(Collider other)
        {
            if (isFinalStage && other.gameObject.layer == layer_int && other.gameObject.name.Length == 1)
            {
                SetDic(Convert.ToInt16(other.gameObject.name), 1);
            }
        }

        private void OnTriggerEnter_3(Collider other)
        {
            if (isFinalStage && other.gameObject.layer == layer_int && other.gameObject.name.Length == 1)
            {
                SetDic(Convert.ToInt16(other.gameObject.name), 2);
            }
        }

        /// <summary>
        /// Moves the pointer to its new slot, then refreshes every highlight, so a slot stays lit
        /// while at least one pointer is over it.
        /// </summary>
        private void SetDic(int key, int index)
        {
            ChangeDic(key, index);
            foreach (var item in LastTrigger_Dic)
            {
                SetActive(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Removes the pointer index from all six slots before adding it to key, so each pointer
        /// sits in at most one list. Example: pointer 1 moving from slot 2 to slot 4 leaves
        /// LastTrigger_Dic[2] without 1 and LastTrigger_Dic[4] containing 1.
        /// </summary>
        private void ChangeDic(int key, int index)
        {
            for (int i = 0; i < 6; i++)
            {
                LastTrigger_Dic[i].Remove(index);
            }

            LastTrigger_Dic[key].Add(index);
        }

        private void SetActive(int index, List<int> list)
        {
            if (list.Count > 0)
            {
                Guang_List[index].SetActive(true);
            }
            else
            {
                Guang_List[index].SetActive(false);
            }
        }



        /// <summary>
        /// Starts one sequence. The result is computed and the player resolved before Init and the
        /// coroutine start, because the tween callbacks read FinalResult, IsSelf and player.
        /// </summary>
        public void Play(EPlayerPosition pos, long AwardNoticeId, long KillPlayerId, int pb, long sumGold, Vector3 die_pos, M_GoldenWealth_Die info)
        {
            this.pos = pos;
            this.AwardNoticeId = AwardNoticeId;
            this.KillPlayerId = KillPlayerId;
            this.pb = pb;
            this.info = info;
            this.sumGold = sumGold;

            CalcFinalResult();

            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            IsSelf = Game.Scene.GetComponent<PlayerComponent>().IsSelf(pos);

            Init(die_pos);

            GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(PlayScaleAndPosition(die_pos));
        }


        /// <summary>
        /// Builds the award list as one 0 per golden-wealth hit followed by info.List, then
        /// shuffles it. Example: GoldenWealthCount 1 with List {3, 5} gives {0, 3, 5} before
        /// shuffling. With no hits, info.List itself is taken, and DisordItems then replaces it
        /// with a new list, so info.List keeps its order.
        /// </summary>
        private void CalcFinalResult()
        {
            FinalResult.Clear();
            FinalResult = new List<int>();

            if (info.GoldenWealthCount > 0)
            {
                for (int i = 0; i < info.GoldenWealthCount; i++)
                {
                    FinalResult.Add(0);
                }

                for (int i = 0; i < info.List.Count; i++)
                {
                    FinalResult.Add(info.List[i]);
                }
            }
            else
            {
                FinalResult = info.List;
            }

            DisordItems();
        }

        /// <summary>
        /// Shuffles by inserting each item at a random index from 0 up to the new list's current
        /// length inclusive; values are kept, only their order changes.
        /// </summary>
        private void DisordItems()
        {
            List<int> newList = new List<int>();

            System.Random r = new System.Random();
            foreach (var item in FinalResult)
            {
                newList.Insert(r.Next(newList.Count + 1), item);
            }

            FinalResult = newList;
        }

        /// <summary>
        /// Fades the centre in and waits 0.3 s. For the local player it then grows the centre from
        /// half to full size while moving it to the panel centre; for others it keeps half size and
        /// moves to the seat anchor. The move finishing calls OnTweenPositionFinished.
        /// </summary>
        private IEnumerator PlayScaleAndPosition(Vector3 pos)
        {
            Center_TweenAlpha.ResetToBeginning();
            Center_TweenAlpha.PlayForward();

            yield return new WaitForSeconds(0.3f);
            if (IsSelf)
            {
                this.Center_TweenScale.from = Vector3.one * 0.5f;
                this.Center_TweenScale.to = Vector3.one;
                this.Center_TweenPosition.from = Center_Obj.transform.localPosition;
                this.Center_TweenPosition.to = Vector3.zero;

                this.Center_TweenScale.PlayForward();
                this.Center_TweenPosition.PlayForward();
            }
            else
            {
                this.Center_TweenPosition.from = Center_Obj.transform.localPosition;
                this.Center_TweenPosition.to = GetTarget();
                this.Center_TweenPosition.PlayForward();
            }
        }

        /// <summary>
        /// When the view is inverted, each seat maps to the diagonally opposite anchor (left_bottom
        /// uses right_up); any position other than the three named cases falls through to the
        /// left_bottom anchor.
        /// </summary>
        private Vector3 GetTarget()
        {
            Vector3 target;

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
                target = PlayerTarget[pos];
            }

            return target;
        }

        /// <summary>
        /// Block is shown only for the local player's sequence; in both cases the spin begins after
        /// BeginPlay's delay.
        /// </summary>
        private void OnTweenPositionFinished()
        {
            if (IsSelf)
            {
                Block.SetActive(true);
            }

            CoroutineManager.StartCoroutine(BeginPlay());
        }

        /// <summary>
        /// After 2 s the dish winds back to -30 degrees over 0.5 s, which matches the dish tween's
        /// from value. After another 0.6 s the dish and all three pointers start together, and
        /// trigger tracking is enabled.
        /// </summary>
        private IEnumerator BeginPlay()
        {
            yield return new WaitForSeconds(2f);

            PanZi.transform.DOLocalRotate(Vector3.forward * -30, 0.5f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(0.6f);

            MusicSoundComponent.Instance.PlayCanStopSound("sound_common_zhuanpan");

            PlayPanZiRotate();
            PlayAim_1();
            PlayAim_2();
            PlayAim_3();

            isFinalStage = true;
        }

        /// <summary>
        /// Pointer 0 stopping ends the spin sound and lights its final slot. It plays the boom
        /// effect if it landed on golden wealth (0), or the stop sound otherwise.
        /// </summary>
        private void OnTween_1RotaionFinished()
        {
            MusicSoundComponent.Instance.StopCanStopSound("sound_common_zhuanpan");
            Guang_List[FinalResult[0]].SetActive(true);
            if (FinalResult[0] == 0)
            {
                PlayBoomCoin();
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_common_stop_zhuanpan");
            }
        }

        /// <summary>
        /// Same as pointer 0's handler, but it leaves the spin sound alone.
        /// </summary>
        private void OnTween_2RotaionFinished()
        {
            Guang_List[FinalResult[1]].SetActive(true);

            if (FinalResult[1] == 0)
            {
                PlayBoomCoin();
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_common_stop_zhuanpan");
            }
        }


        /// <summary>
        /// Settlement is started only here, from pointer 2's finish.
        /// </summary>
        private void OnTween_3RotaionFinished()
        {
            Guang_List[FinalResult[2]].SetActive(true);

            if (FinalResult[2] == 0)
            {
                PlayBoomCoin();
            }
            else
            {
                MusicSoundComponent.Instance.PlaySound("sound_common_stop_zhuanpan");
            }
            CoroutineManager.StartCoroutine(BeginSettle());
        }

        /// <summary>
        /// Reinitialising the skeleton before setting animation3 once on track 0 restarts the
        /// effect from its beginning on each hit.
        /// </summary>
        private void PlayBoomCoin()
        {
            MusicSoundComponent.Instance.PlaySound("sound_dragon_dieboom");
            effect_Spine.gameObject.SetActive(true);
            effect_Spine.Initialize(true);
            effect_Spine.AnimationState.SetAnimation(0, "animation3", false);
        }

        /// <summary>
        /// After 2 s this fills the award labels and reveals the three awards 0.5 s apart. It adds
        /// the all-same banner when GetIsPlayTwo holds, then waits 3 s before Over.
        /// </summary>
        private IEnumerator BeginSettle()
        {
            yield return new WaitForSeconds(2f);

            SetAward();

            PlayAward_1(0.3f);
            yield return new WaitForSeconds(0.5f);
            PlayAward_2(0.3f);
            yield return new WaitForSeconds(0.5f);
            PlayAward_3(0.3f);
            yield return new WaitForSeconds(0.5f);
            if (GetIsPlayTwo())
            {
                PlayTwo(0.3f);
            }
            yield return new WaitForSeconds(3f);

            CoroutineManager.StartCoroutine(Over());
        }

        /// <summary>
        /// Shrinks the centre to 0.2 over 0.3 s. For the local player outside Fish_Hw_Game with at
        /// least one golden-wealth slot, the centre is hidden by zero scale and the big-win panel
        /// calls BigWinOver when it completes; otherwise BigWinOver runs at once.
        /// </summary>
        private IEnumerator Over()
        {
            Center_Obj.transform.DOScale(0.2f, 0.3f);

            yield return new WaitForSeconds(0.3f);

            if (IsSelf && GetIsHaveGoldenWealth() && Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene != "Fish_Hw_Game")
            {
                Center_Obj.transform.localScale = Vector3.zero;

                Game.Scene.GetComponent<FUIGoldenWealth_BigWinComponent>()?.Play(sumGold, () =>
                {
                    BigWinOver();
                });
            }
            else
            {
                BigWinOver();
            }
        }

        /// <summary>
        /// Cancels an active sequence when the tracked seat's player leaves: it hides and resets
        /// the widget without calling BigWinOver.
        /// </summary>
        public void OtherPlayerLevel(EPlayerPosition pos)
        {
            if (this.pos == pos)
            {
                if (GameObject.activeSelf)
                {
                    GameObject.SetActive(false);
                    Init(Vector3.zero);
                }
            }

        }

        /// <summary>
        /// Hides the turntable and passes the total to the seat's FishAwardComponent, using the Hw
        /// variant with pb in Fish_Hw_Game. For the local player it re-enables firing, unblocks
        /// cannon events and reopens skills. For any seat it clears the boss-game block flag and
        /// turns off the fire effect unless the regular block state is set; Init runs last.
        /// </summary>
        public void BigWinOver()
        {
            GameObject.SetActive(false);

            if (Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "Fish_Hw_Game")
            {
                player.GetComponent<FishAwardComponent>().PlayBigZhuanPan_Hw(sumGold, EDie_FishType_Hw.GoldenWealth, AwardNoticeId, KillPlayerId, pb);
            }
            else
            {
                Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumGold, EDie_FishType.Golden_Wealth, AwardNoticeId, KillPlayerId);
            }

            if (IsSelf)
            {
                player.SetFireEnable(true);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(false);

                Game.Scene.GetComponent<InGameSkillComponent>()?.SystemOpen();
            }
            player.InfoInGameUser.isBossGameBlockState = false;
            if (!player.InfoInGameUser.isBlockState)
            {
                Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(false);
            }
            Init(Vector3.zero);
        }

        /// <summary>
        /// Scales both children towards 1 from the 8x set in SetAward, though only the one SetAward
        /// activated is visible; PlayAward_2 and PlayAward_3 do the same for their slots.
        /// </summary>
        private void PlayAward_1(float time)
        {
            Gold_1_Parent.transform.DOScale(Vector3.one, time);
            GoldenWealth_1.transform.DOScale(Vector3.one, time);

            Award_1.SetActive(true);
            Award.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_showScore");
        }

        private void PlayAward_2(float time)
        {
            Gold_2_Parent.transform.DOScale(Vector3.one, time);
            GoldenWealth_2.transform.DOScale(Vector3.one, time);

            Award_2.SetActive(true);
            Award.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_showScore");
        }

        private void PlayAward_3(float time)
        {
            Gold_3_Parent.transform.DOScale(Vector3.one, time);

            GoldenWealth_3.transform.DOScale(Vector3.one, time);

            Award_3.SetActive(true);
            Award.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_showScore");
        }

        /// <summary>
        /// True when any pointer landed on golden wealth (0); Over uses this to decide on the
        /// big-win panel.
        /// </summary>
        private bool GetIsHaveGoldenWealth()
        {
            if (FinalResult[0] == 0 || FinalResult[1] == 0 || FinalResult[2] == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// True only when all three pointers show the same non-golden award: {4,4,4} qualifies, but
        /// {0,0,0} and {4,4,2} do not.
        /// </summary>
        private bool GetIsPlayTwo()
        {
            if (FinalResult[0] == FinalResult[1])
            {
                if (FinalResult[1] == FinalResult[2])
                {
                    if (FinalResult[0] != 0)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Starts the banner at 8x and shrinks it to normal size over time.
        /// </summary>
        private void PlayTwo(float time)
        {
            Two_Parent.transform.localScale = Vector3.one * 8;
            Two_Parent.transform.DOScale(Vector3.one, time);
            Two_Parent.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_showScore");
        }

        /// <summary>
        /// For each pointer, a non-zero score shows its formatted number and hides the
        /// golden-wealth icon, while a zero score shows the icon. Both start at 8x so the PlayAward
        /// tweens shrink them into place. Example: pb 10 with award 3 sets the label to
        /// GoldHelper.ToCommasNumber(500); with pb 0, every slot shows the icon.
        /// </summary>
        private void SetAward()
        {
            if (GetScroe((E_GoldenWealth_AwardType)FinalResult[0]) != 0)
            {
                Gold_1.text = GoldHelper.ToCommasNumber(GetScroe((E_GoldenWealth_AwardType)FinalResult[0]));
                Gold_1_Parent.transform.localScale = Vector3.one * 8;
                Gold_1_Parent.SetActive(true);
                GoldenWealth_1.SetActive(false);
            }
            else
            {
                Gold_1_Parent.SetActive(false);
                GoldenWealth_1.transform.localScale = Vector3.one * 8;
                GoldenWealth_1.SetActive(true);
            }
            if (GetScroe((E_GoldenWealth_AwardType)FinalResult[1]) != 0)
            {
                Gold_2.text = GoldHelper.ToCommasNumber(GetScroe((E_GoldenWealth_AwardType)FinalResult[1]));
                Gold_2_Parent.transform.localScale = Vector3.one * 8;
                Gold_2_Parent.SetActive(true);
                GoldenWealth_2.SetActive(false);
            }
            else
            {
                Gold_2_Parent.SetActive(false);
                GoldenWealth_2.transform.localScale = Vector3.one * 8;
                GoldenWealth_2.SetActive(true);
            }

            if (GetScroe((E_GoldenWealth_AwardType)FinalResult[2]) != 0)
            {
                Gold_3.text = GoldHelper.ToCommasNumber(GetScroe((E_GoldenWealth_AwardType)FinalResult[2]));
                Gold_3_Parent.transform.localScale = Vector3.one * 8;
                Gold_3_Parent.SetActive(true);
                GoldenWealth_3.SetActive(false);
            }
            else
            {
                Gold_3_Parent.SetActive(false);
                GoldenWealth_3.transform.localScale = Vector3.one * 8;
                GoldenWealth_3.SetActive(true);
            }
        }

        /// <summary>
        /// The dish spins from -30 to 2520 plus a random remainder; integer Random.Range excludes
        /// its upper bound, so the remainder is 1 to 359 degrees.
        /// </summary>
        private void PlayPanZiRotate()
        {
            PanZi_Rotation.from = Vector3.forward * -30;
            PanZiFinalAngle = baseAngle + UnityEngine.Random.Range(1, 360);
            PanZi_Rotation.to = Vector3.forward * PanZiFinalAngle;
            PanZi_Rotation.PlayForward();
        }

        /// <summary>
        /// Target = a random value in [max-50, max) for the award, plus the dish's extra angle,
        /// minus baseAngle. Example: award 1 (max -35), a draw of -60 and PanZiFinalAngle 2620 give
        /// tmpAngle 40 and finAngle -2480. That is seven reverse turns ending at 40 degrees: the
        /// slot offset -60 plus the dish's extra 100.
        /// </summary>
        private void PlayAim_1()
        {
            int angleFin = GetAngleMaxRange((E_GoldenWealth_AwardType)FinalResult[0]);
            int index = UnityEngine.Random.Range(angleFin - 50, angleFin);
            int tmpAngle = index + PanZiFinalAngle - baseAngle;
            int finAngle = -baseAngle + tmpAngle;
            Aim_1_Rotation.from = Vector3.zero;
            Aim_1_Rotation.to = Vector3.forward * finAngle;
            Aim_1_Rotation.PlayForward();

        }

        /// <summary>
        /// Same computation for pointer 1, starting from its +30 rest angle.
        /// </summary>
        private void PlayAim_2()
        {
            int angleFin = GetAngleMaxRange((E_GoldenWealth_AwardType)FinalResult[1]);
            int index = UnityEngine.Random.Range(angleFin - 50, angleFin);
            int tmpAngle = index + PanZiFinalAngle - baseAngle;
            int finAngle = -baseAngle + tmpAngle;
            Aim_2_Rotation.from = Vector3.forward * 30;
            Aim_2_Rotation.to = Vector3.forward * finAngle;
            Aim_2_Rotation.PlayForward();
        }

        /// <summary>
        /// Same computation for pointer 2, starting from its -30 rest angle.
        /// </summary>
        private void PlayAim_3()
        {
            int angleFin = GetAngleMaxRange((E_GoldenWealth_AwardType)FinalResult[2]);
            int index = UnityEngine.Random.Range(angleFin - 50, angleFin);
            int tmpAngle = index + PanZiFinalAngle - baseAngle;
            int finAngle = -baseAngle + tmpAngle;
            Aim_3_Rotation.from = Vector3.back * 30;
            Aim_3_Rotation.to = Vector3.forward * finAngle;
            Aim_3_Rotation.PlayForward();
        }

        /// <summary>
        /// Upper bound of each award's 50-degree window relative to the dish angle; unknown types
        /// return 0, giving the window -50..0.
        /// </summary>
        private int GetAngleMaxRange(E_GoldenWealth_AwardType type)
        {
            switch (type)
            {
                case E_GoldenWealth_AwardType.GoldenWealth:
                    return 25;
                case E_GoldenWealth_AwardType.Brid_x20:
                    return -35;
                case E_GoldenWealth_AwardType.Brid_x30:
                    return -275;
                case E_GoldenWealth_AwardType.Brid_x50:
                    return -95;
                case E_GoldenWealth_AwardType.Brid_x80:
                    return -215;
                case E_GoldenWealth_AwardType.Brid_x100:
                    return -155;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Score is pb times the award's multiplier, computed as long so large pb values do not
        /// overflow int. Golden wealth and unknown types score 0, which SetAward treats as showing
        /// the icon.
        /// </summary>
        private long GetScroe(E_GoldenWealth_AwardType type)
        {
            switch (type)
            {
                case E_GoldenWealth_AwardType.GoldenWealth:
                    return 0;
                case E_GoldenWealth_AwardType.Brid_x20:
                    return pb * 20L;
                case E_GoldenWealth_AwardType.Brid_x30:
                    return pb * 30L;
                case E_GoldenWealth_AwardType.Brid_x50:
                    return pb * 50L;
                case E_GoldenWealth_AwardType.Brid_x80:
                    return pb * 80L;
                case E_GoldenWealth_AwardType.Brid_x100:
                    return pb * 100L;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Returns early once disposed, so base.Dispose runs only on the first call.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
