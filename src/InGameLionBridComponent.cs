/*
 * Runs the lion-bird boss prize sequence: four bird sprites fly in, and for each wild-fish group
 * in an M2C_FishDie message they either blow wind streaks or, on the last group, set off a grid of
 * explosions. Coins and scores for that group's fishes go to the killing player's coin display.
 * Awake builds the view and starts SetTarget, which records the wind marker positions a frame
 * later and hides the object. Play stores the kill data and drives the ShowBrid, Play, Over
 * coroutine chain, which advances CurrentHit_Index one group every 4.1 seconds. The sequence ends
 * with a big-win screen or the boss award wheel, and every coroutine runs on the one
 * CoroutineManager, so Reset stops them all.
 */
using DG.Tweening;
using ETModel;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    public class InGameLionBridComponent : Component
    {
        private Transform trans;

        public Transform ScorePool { get; set; }//获取金币池，用来计算坐标

        public CoroutineManager CoroutineManager { get; private set; }//协程管理组件

        /// <summary>
        /// Seat of the killing player; used to find the player and its coin target, and to match
        /// OtherPlayerLeave.
        /// </summary>
        private EPlayerPosition pos;

        /// <summary>
        /// Total passed to Play; handed to the big-win screen or award wheel at the end, separately
        /// from the per-group coin amounts.
        /// </summary>
        private long sumGold;

        private long AwardNoticeId;

        private long KillPlayerId;

        private FishPrefabManagerComponent fishPrefabManager;
        private GameConfigComponent configComponent;

        private Player player;
        /// <summary>
        /// Multiplier applied to each fish's config rate for coin scores, and the divisor in the
        /// big-win check.
        /// </summary>
        private int pb;

        #region 鸟

        private GameObject Brids_Obj;
        private List<tk2dSpriteAnimator> Brids;
        /// <summary>
        /// Index of the wild-fish group being played; set to 0 in Play and raised by Over after
        /// each round that is not the last.
        /// </summary>
        private int CurrentHit_Index;
        /// <summary>
        /// Index of the last group, WildFishes.Count - 1; the round whose index equals it explodes
        /// and ends the sequence. With three groups it is 2, so rounds 0 and 1 blow wind and round
        /// 2 explodes.
        /// </summary>
        private int Hits_Count;

        #endregion

        #region 需要用的消息数据

        private M2C_FishDie info;
        /// <summary>
        /// Fish ids of the current group, replaced each time coins are made.
        /// </summary>
        private IList<int> current_Die_Fishs;

        #endregion

        #region 起始位置列表和结束位置列表

        /// <summary>
        /// Sixteen world positions in group order: start_k/start_pos_n sits at index (k-1)*4+(n-1),
        /// so start_3/start_pos_2 is index 9. EndPos_List uses the same layout for the end_k
        /// markers. Both stay empty until SetTarget has passed its first frame.
        /// </summary>
        private List<Vector3> StartPos_List;
        private List<Vector3> EndPos_List;

        #endregion


        public void Awake()
        {


            // Bundles are tried in order and the first one holding the asset is instantiated;
            // later bundles are not checked.
            var bundleNames = FishHelper.FishInGamePrizeBundleName;
            for (int i = 0; i < bundleNames.Count; i++)
            {
                if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "ui_ingame_Lion_Brid", out UnityEngine.Object o))
                {
                    GameObject = (GameObject)UnityEngine.Object.Instantiate(o);
                    break;
                }
            }


            // CoroutineManager lives on the same object, so coroutines can only be started while
            // that object is active.
            GameObject.AddComponent<ComponentView>().Component = this;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();

            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();

            trans = GameObject.transform;

            ScorePool = trans.Find("coin_pool");

            Brids_Obj = trans.Find("Brids").gameObject;
            Points_Obj = trans.Find("Points").gameObject;

            StartPos_List = new List<Vector3>();
            EndPos_List = new List<Vector3>();

            Brids = new List<tk2dSpriteAnimator>();

            Points_List = new List<Vector3>();

            //将子物体数量标记出来
            for (int i = 0; i < Points_Obj.transform.childCount; i++)
            {
                // World positions of the explosion markers in child order; CreateBaoZa reads the
                // first 35 as a 5-by-7 grid.
                Points_List.Add(Points_Obj.transform.GetChild(i).position);
            }

            // The order matters: indexes 0 and 1 form the pair sent toward negative x, and 2 and 3
            // the pair sent toward positive x, in every angle, flight and wind table below.
            Brids.Add(Brids_Obj.transform.Find("brid_1/0").GetComponent<tk2dSpriteAnimator>());
            Brids.Add(Brids_Obj.transform.Find("brid_2/1").GetComponent<tk2dSpriteAnimator>());
            Brids.Add(Brids_Obj.transform.Find("brid_3/2").GetComponent<tk2dSpriteAnimator>());
            Brids.Add(Brids_Obj.transform.Find("brid_4/3").GetComponent<tk2dSpriteAnimator>());

            // Stored once so the big-win screen can route its total back into PlayOver.
            action = (totalgold) => PlayOver(totalgold);


            CoroutineManager.StartCoroutine(SetTarget());
            current_Die_Fishs = new List<int>();

            SetDepth();
        }


        /// <summary>
        /// 设置显示层级
        /// </summary>
        private void SetDepth()
        {
            // Birds sit four steps above the boss UI layer, over the effects drawn at +1 to +3.
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI;

            for (int i = 0; i < Brids.Count; i++)
            {
                Brids[i].transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 4;
            }
        }

        /// <summary>
        /// 设置发射，爆炸和结束的位置
        /// </summary>
        /// <returns></returns>
        public IEnumerator SetTarget()
        {
            // Waits one frame before reading marker positions, then hides the object until Play.
            yield return null;

            StartPos_List.Add(trans.Find("start_1/start_pos_1").position);
            StartPos_List.Add(trans.Find("start_1/start_pos_2").position);
            StartPos_List.Add(trans.Find("start_1/start_pos_3").position);
            StartPos_List.Add(trans.Find("start_1/start_pos_4").position);

            StartPos_List.Add(trans.Find("start_2/start_pos_1").position);
            StartPos_List.Add(trans.Find("start_2/start_pos_2").position);
            StartPos_List.Add(trans.Find("start_2/start_pos_3").position);
            StartPos_List.Add(trans.Find("start_2/start_pos_4").position);

            StartPos_List.Add(trans.Find("start_3/start_pos_1").position);
            StartPos_List.Add(trans.Find("start_3/start_pos_2").position);
            StartPos_List.Add(trans.Find("start_3/start_pos_3").position);
            StartPos_List.Add(trans.Find("start_3/start_pos_4").position);

            StartPos_List.Add(trans.Find("start_4/start_pos_1").position);
            StartPos_List.Add(trans.Find("start_4/start_pos_2").position);
            StartPos_List.Add(trans.Find("start_4/start_pos_3").position);
            StartPos_List.Add(trans.Find("start_4/start_pos_4").position);


            EndPos_List.Add(trans.Find("end_1/end_pos_1").position);
            EndPos_List.Add(trans.Find("end_1/end_pos_2").position);
            EndPos_List.Add(trans.Find("end_1/end_pos_3").position);
            EndPos_List.Add(trans.Find("end_1/end_pos_4").position);

            EndPos_List.Add(trans.Find("end_2/end_pos_1").position);
            EndPos_List.Add(trans.Find("end_2/end_pos_2").position);
            EndPos_List.Add(trans.Find("end_2/end_pos_3").position);
            EndPos_List.Add(trans.Find("end_2/end_pos_4").position);

            EndPos_List.Add(trans.Find("end_3/end_pos_1").position);
            EndPos_List.Add(trans.Find("end_3/end_pos_2").position);
            EndPos_List.Add(trans.Find("end_3/end_pos_3").position);
            EndPos_List.Add(trans.Find("end_3/end_pos_4").position);

            EndPos_List.Add(trans.Find("end_4/end_pos_1").position);
            EndPos_List.Add(trans.Find("end_4/end_pos_2").position);
            EndPos_List.Add(trans.Find("end_4/end_pos_3").position);
            EndPos_List.Add(trans.Find("end_4/end_pos_4").position);

            GameObject.SetActive(false);
        }

        public void Play(long finalscore, EPlayerPosition pos, long AwardNoticeId, long KillPlayerId, int pb, M2C_FishDie info)
        {

            // Kept in fields because the coroutines read them seconds later; a new Play overwrites
            // them.
            this.pos = pos;
            sumGold = finalscore;
            this.AwardNoticeId = AwardNoticeId;
            this.KillPlayerId = KillPlayerId;
            this.pb = pb;
            this.info = info;

            CurrentHit_Index = 0;
            Hits_Count = info.Dragon.WildFishes.Count - 1;

            // Looked up once and reused for the coin display and the big-win check.
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

            // Reset must come first: it stops any earlier run's coroutines and deactivates the
            // object, so the SetActive(true) that follows is needed before ShowBrid can start.
            Reset();

            GameObject.SetActive(true);

            CoroutineManager.StartCoroutine(ShowBrid());
        }


        #region 鸟

        /// <summary>
        /// With isBegin, the birds snap to their resting angles. Otherwise each bird turns over 0.3
        /// s, either 15 degrees toward level for the hou pose (-90 to -75, 70 to 55) or back to
        /// rest. The clip then restarts from frame 0 on all four birds.
        /// </summary>
        private void PlayBridAnim(string anim_Name, bool isHou, bool isBegin = false)
        {

            if (isBegin)
            {
                Brids[0].transform.localEulerAngles = new Vector3(0, 0, -90f);
                Brids[1].transform.localEulerAngles = new Vector3(0, 0, -70f);
                Brids[2].transform.localEulerAngles = new Vector3(0, 0, 70);
                Brids[3].transform.localEulerAngles = new Vector3(0, 0, 90);
            }
            else
            {
                if (isHou)
                {
                    Brids[0].transform.DOLocalRotate(new Vector3(0, 0, -75), 0.3f);
                    Brids[1].transform.DOLocalRotate(new Vector3(0, 0, -55), 0.3f);
                    Brids[2].transform.DOLocalRotate(new Vector3(0, 0, 55), 0.3f);
                    Brids[3].transform.DOLocalRotate(new Vector3(0, 0, 75), 0.3f);
                }
                else
                {
                    Brids[0].transform.DOLocalRotate(new Vector3(0, 0, -90), 0.3f);
                    Brids[1].transform.DOLocalRotate(new Vector3(0, 0, -70), 0.3f);
                    Brids[2].transform.DOLocalRotate(new Vector3(0, 0, 70), 0.3f);
                    Brids[3].transform.DOLocalRotate(new Vector3(0, 0, 90), 0.3f);
                }
            }

            for (int i = 0; i < Brids.Count; i++)
            {
                Brids[i].Play(anim_Name);
                Brids[i].PlayFromFrame(0);
            }
        }

        private void PlayLeave()
        {
            // Setting Y to 180 mirrors each sprite. Then the 0,1 pair slides to local x -600 and
            // the 2,3 pair to +600 over 3 s; Reset later returns them to the origin.
            Brids[0].transform.localEulerAngles = new Vector3(0, 180f, -90f);
            Brids[1].transform.localEulerAngles = new Vector3(0, 180f, -70f);
            Brids[2].transform.localEulerAngles = new Vector3(0, 180, 70);
            Brids[3].transform.localEulerAngles = new Vector3(0, 180, 90);

            Brids[0].transform.DOLocalMoveX(-600f, 3f, false);
            Brids[1].transform.DOLocalMoveX(-600f, 3f, false);
            Brids[2].transform.DOLocalMoveX(600f, 3f, false);
            Brids[3].transform.DOLocalMoveX(600f, 3f, false);
        }

        private IEnumerator ShowBrid()
        {
            MusicSoundComponent.Instance.PlayMusic("bg_lionbrid");

            Brids_Obj.SetActive(true);

            PlayBridAnim("sj_fly", false, true);

            // Holds the entry pose for 1.3 s before the first round.
            yield return new WaitForSeconds(1.3f);

            Play();
        }

        /// <summary>
        /// Starts one round for CurrentHit_Index. Both branches schedule coins at 1.5 s and an Over
        /// that ends the round at 4.1 s, so CreateCoinAndScore still sees this round's index. The
        /// final round explodes; other rounds take the hou pose, return to flying after 1 s and
        /// blow wind from 0.3 s.
        /// </summary>
        private void Play()
        {
            if (CurrentHit_Index == Hits_Count)
            {
                //播放爆炸和音效
                CoroutineManager.StartCoroutine(CreateBaoZa());
                //开始生成金币
                CoroutineManager.StartCoroutine(CreateCoin(1.5f));

                CoroutineManager.StartCoroutine(Over());
            }
            else
            {
                PlayBridAnim("sj_hou", true);

                CoroutineManager.StartCoroutine(ResetAnim());

                CoroutineManager.StartCoroutine(CreateWind());

                CoroutineManager.StartCoroutine(CreateCoin(1.5f));

                CoroutineManager.StartCoroutine(Over());
            }
        }

        /// <summary>
        /// 停顿一下后重新播放循环动画
        /// </summary>
        /// <returns></returns>
        private IEnumerator ResetAnim()
        {
            // Returns the birds from the hou pose to the flying loop one second into a wind round.
            yield return new WaitForSeconds(1f);
            PlayBridAnim("sj_fly", false);
        }

        #endregion

        #region 金币

        private IEnumerator CreateCoin(float time)
        {
            yield return new WaitForSeconds(time);
            CreateCoinAndScore();
        }

        /// <summary>
        /// 生成金币和分数
        /// </summary>
        public void CreateCoinAndScore()
        {
            //先获取当前被击中的小鱼列表
            current_Die_Fishs = info.Dragon.WildFishes[CurrentHit_Index].Fishes;

            // One coin burst per fish id in the group; an empty group sends no coins, but the
            // sound below still plays once.
            for (int i = 0; i < current_Die_Fishs.Count; i++)
            {
                // Each fish scores pb times its config rate, so pb 10 with rate 25 gives 250. Its
                // coins fly from a random pool position to this seat's coin target.
                FishCoinConfig config = configComponent.Get(typeof(FishCoinConfig), current_Die_Fishs[i]) as FishCoinConfig;

                Vector3 CenterPos = fishPrefabManager.GetRandomCoinPos();
                Vector3 TargetPos = fishPrefabManager.PlayerCoinTarget[pos];

                player.GetComponent<ShowCoinAndScoreComponent>().PlayForBossFish(CenterPos, TargetPos, pb * config.rate, config.coinNum, FishHelper.GetCoinType(KillPlayerId), pb, ECoinFromType.LionBrid);
            }
            MusicSoundComponent.Instance.PlaySound("sound_boss_coin", 1f);
        }

        #endregion

        /// <summary>
        /// 结束
        /// </summary>
        private void OnTweenPositionFinished()
        {
            // Only the local player is checked; && skips GetIsBigWin and its sumGold / pb division
            // for other players. The division is integer, so 12500 / 100 gives 125.
            bool iswin = !player.InfoInGameUser.IsOtherPlayer && FishHelper.GetIsBigWin(EDie_FishType.Lion_Brid, sumGold / pb);
            if (iswin)
            {
                // Both branches call Reset, which stops the coroutine that called this method, and
                // both restore the background music.
                Reset();

                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                Game.Scene.GetComponent<FUIFish_BigWinComponent>().Play(sumGold, EDie_FishType.Lion_Brid, false, action);
            }
            else
            {

                Reset();

                Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();

                PlayOver(sumGold);
            }
        }

        private Action<long> action;
        private GameObject Points_Obj;
        private List<Vector3> Points_List;
        private void PlayOver(long totalgold)
        {
            // Looks the player up again by seat and starts the boss award wheel with the total,
            // the notice id and the killer id.
            Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(totalgold, EDie_FishType.Lion_Brid, AwardNoticeId, KillPlayerId, false);
        }

        /// <summary>
        /// 飞行一次爆炸后的结束
        /// 并判断是否需要再次飞行
        /// </summary>
        /// <returns></returns>
        private IEnumerator Over()
        {
            //假如是最后一个小鱼
            if (CurrentHit_Index == Hits_Count)
            {
                // Every round lasts 4.1 s; after the last one the birds leave and the sequence
                // ends 1 s later. With three groups, that is 1.3 + 3 * 4.1 + 1 = 14.6 s from
                // ShowBrid to OnTweenPositionFinished.
                yield return new WaitForSeconds(4.1f);

                PlayLeave();

                yield return new WaitForSeconds(1f);

                OnTweenPositionFinished();
            }
            else
            {
                //播放动画时间达到了
                yield return new WaitForSeconds(4.1f);

                //如果还不是最后一个,就继续播放
                CurrentHit_Index++;
                // Play starts the next round from inside this coroutine, so rounds chain until the
                // index reaches Hits_Count.
                Play();
            }
        }

        #region 爆炸效果特效

        /// <summary>
        /// 生成爆炸效果
        /// </summary>
        /// <returns></returns>
        private IEnumerator CreateBaoZa()
        {
            //延迟一下生成爆炸
            yield return new WaitForSeconds(0.5f);

            // The explosion sound starts 0.5 s into the last round.
            MusicSoundComponent.Instance.PlaySound("sound_lionbrid_boom", 1f);

            // Row i, column j is at index i*7+j, so row 2, column 3 is 17; Points_List therefore
            // needs at least 35 entries. Rows start 0.1 s apart.
            for (int i = 0; i < 5; i++)
            {
                for (int j = 0; j < 7; j++)
                {
                    // Converted into ScorePool's local space and cut to Vector2, so each point
                    // reaches CreateSingleBaoZa with z 0.
                    Vector2 pos = (Vector2)ScorePool.InverseTransformPoint(Points_List[i * 7 + j]);
                    CoroutineManager.StartCoroutine(CreateSingleBaoZa(pos));
                }

                yield return new WaitForSeconds(0.1f);
            }
        }

        /// <summary>
        /// 生成单个爆炸
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        private IEnumerator CreateSingleBaoZa(Vector3 pos)
        {
            for (int i = 0; i < 3; i++)
            {
                // Three blasts stacked at z 0, -1 and -2 on one spot, with random gaps of 0.05 to
                // 0.35 s.
                Vector3 offset_Pos = new Vector3(pos.x, pos.y, -i * 1f);

                Game.Scene.GetComponent<InGameBossEffectPoolComponent>().GetLionBrid_BaoZa().Play(offset_Pos);

                float random_time = UnityEngine.Random.Range(0.05f, 0.35f);

                yield return new WaitForSeconds(random_time);
            }
        }
        #endregion

        #region 风特效

        private IEnumerator CreateWind()
        {
            yield return new WaitForSeconds(0.3f);

            // The sound starts 0.3 s in, then each bird runs its own wave coroutine in parallel.
            MusicSoundComponent.Instance.PlaySound("sound_lionbrid_wind", 1f);

            CoroutineManager.StartCoroutine(CreateWind_0());
            CoroutineManager.StartCoroutine(CreateWind_1());
            CoroutineManager.StartCoroutine(CreateWind_2());
            CoroutineManager.StartCoroutine(CreateWind_3());
        }

        private IEnumerator CreateWind_0()
        {
            // Two waves 0.5 s apart, each sending four streaks from this bird's start markers to
            // its paired end markers: 8 per bird, 32 in all.
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    Vector3 start_Pos = GetStartPos(0, j);
                    Vector3 end_Pos = GetEndPos(0, j);

                    Game.Scene.GetComponent<InGameBossEffectPoolComponent>().GetLionBrid_Wind().Play(start_Pos, end_Pos, GetAngle(0));
                }

                yield return new WaitForSeconds(0.5f);
            }
        }

        private IEnumerator CreateWind_1()
        {
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    Vector3 start_Pos = GetStartPos(1, j);
                    Vector3 end_Pos = GetEndPos(1, j);

                    Game.Scene.GetComponent<InGameBossEffectPoolComponent>().GetLionBrid_Wind().Play(start_Pos, end_Pos, GetAngle(1));
                }

                yield return new WaitForSeconds(0.5f);
            }
        }

        private IEnumerator CreateWind_2()
        {
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    Vector3 start_Pos = GetStartPos(2, j);
                    Vector3 end_Pos = GetEndPos(2, j);

                    // Birds 2 and 3 use the Y-mirrored angle from GetAngle.
                    Game.Scene.GetComponent<InGameBossEffectPoolComponent>().GetLionBrid_Wind().Play(start_Pos, end_Pos, GetAngle(2));
                }

                yield return new WaitForSeconds(0.5f);
            }
        }

        private IEnumerator CreateWind_3()
        {
            for (int i = 0; i < 2; i++)
            {
                for (int j = 0; j < 4; j++)
                {
                    Vector3 start_Pos = GetStartPos(3, j);
                    Vector3 end_Pos = GetEndPos(3, j);

                    Game.Scene.GetComponent<InGameBossEffectPoolComponent>().GetLionBrid_Wind().Play(start_Pos, end_Pos, GetAngle(3));
                }

                yield return new WaitForSeconds(0.5f);
            }
        }

        /// <summary>
        /// 获取起始位置
        /// </summary>
        /// <param name="brid_index"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private Vector3 GetStartPos(int brid_index, int index)
        {
            // Bird brid_index owns indexes brid_index*4 to brid_index*4+3. Assigning to Vector2
            // drops the world z, so the point is converted with z 0.
            Vector2 vct2 = StartPos_List[brid_index * 4 + index];
            return ScorePool.InverseTransformPoint(vct2);
        }

        /// <summary>
        /// 获取角度信息
        /// </summary>
        /// <param name="brid_index"></param>
        /// <returns></returns>
        private Vector3 GetAngle(int brid_index)
        {
            // Birds 2 and 3 turn their wind 180 degrees about Y, mirroring it against birds 0 and
            // 1; any other index gets no rotation.
            if (brid_index == 0)
            {
                return new Vector3(0, 0, 0);
            }
            else if (brid_index == 1)
            {
                return new Vector3(0, 0, 0);
            }
            else if (brid_index == 2)
            {
                return new Vector3(0, 180, 0);
            }
            else if (brid_index == 3)
            {
                return new Vector3(0, 180, 0);
            }
            return Vector3.zero;
        }

        /// <summary>
        /// 获取结束位置
        /// </summary>
        /// <param name="brid_index"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private Vector3 GetEndPos(int brid_index, int index)
        {
            //begin_1  end_3
            //begin_2  end_4
            //begin_3  end_1
            //begin_4  end_2
            int offset = 0;
            // For bird 1 and index 2, offset is 3, which reads EndPos_List[14], the
            // end_4/end_pos_3 marker. An index outside 0 to 3 keeps offset 0.
            if (brid_index == 0)
            {
                offset = 2;
            }
            else if (brid_index == 1)
            {
                offset = 3;
            }
            else if (brid_index == 2)
            {
                offset = 0;
            }
            else if (brid_index == 3)
            {
                offset = 1;
            }

            Vector2 vct2 = EndPos_List[offset * 4 + index];
            return ScorePool.InverseTransformPoint(vct2);
        }


        #endregion


        public void Reset()
        {
            // Public so Play can clear a previous run: stops every coroutine of this component,
            // hides everything and returns the birds to the origin.
            CoroutineManager.StopAllCoroutines();

            GameObject.SetActive(false);

            Brids_Obj.SetActive(false);

            Brids[0].transform.localPosition = Vector3.zero;
            Brids[1].transform.localPosition = Vector3.zero;
            Brids[2].transform.localPosition = Vector3.zero;
            Brids[3].transform.localPosition = Vector3.zero;
        }



        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            // Acts only when the leaving seat owns the sequence and it is visible; no award is
            // shown in that case.
            if (this.pos == pos)
            {
                if (GameObject.activeSelf)
                {
                    GameObject.SetActive(false);
                    Reset();

                    Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                }
            }
        }
    }
}
