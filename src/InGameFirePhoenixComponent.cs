/*
 * Plays the fire-phoenix boss prize sequence for one seat and adds the prize to that player's
 * score at the end. The sequence is a chain of coroutines. StartPlay resets the view and starts
 * Play; the orb animation's completion callback, set in Awake, leads on through StartMoveYuMao,
 * PlayBoom and CreatFirstPhoenix. Then PlayHit and PlayOnceOver repeat once for each wild-fish
 * group except the last, and PlayFinal, PlayFinalHit, PlayFinalScore and Finished close the show.
 * All coroutines run on the one CoroutineManager, so Reset can cancel a running show by stopping
 * them all. The hit counter and the score label are driven by HitCount, CurrentHit_Index,
 * CurrentHitGold and the cumulative Hit_Gold_List, and several steps read and update these shared
 * fields.
 */
using ETModel;
using DG.Tweening;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace ETHotfix
{
    public class InGameFirePhoenixComponent :Component
    {
        M2C_FishDie fishDie_Info;
        /// <summary>
        /// Seat that owns the running show; GetTarget and OtherPlayerLeave compare against it.
        /// </summary>
        EPlayerPosition pos;
        public CoroutineManager CoroutineManager { private set; get; }
        Player player;

        public Dictionary<EPlayerPosition, Vector3> PlayerPrizeTarget { private set; get; }

        FishPrefabManagerComponent fishPrefabManager;
        GameConfigComponent configComponent;
        FishComponent fishComponent;

        public Transform PhoenixPool { get; set; }

        Transform trans;
        GameObject MainScore;
        GameObject PaoBei_Obj;
        GameObject Score_Obj;

        UILabel PaoBei_Label;
        UILabel Score_Label;

        UILabel Score_Self_Label;
        UILabel Score_Other_Label;

        GameObject Show_Obj;
        tk2dSpriteAnimator orb_show_Animator;
        tk2dSpriteAnimator yumao_Animator;
        tk2dSpriteAnimator yumao_quan_Animator;

        GameObject Boom;
        List<tk2dSpriteAnimator> BoomAnimators;

        GameObject Fire_Obj;
        GameObject Hit_Obj;
        tk2dSpriteAnimator hit_Animator;
        UILabel Hit_Count_Label;
       
        Spine.Unity.SkeletonAnimation Phoenix_Anim;

        /// <summary>
        /// Index of the wild-fish group being shown; PlayOnceOver advances it after each PlayHit.
        /// </summary>
        int CurrentHit_Index;
        /// <summary>
        /// Number of groups played by PlayHit, which is one less than the group count; the last
        /// group is settled by the final sequence instead.
        /// </summary>
        int Hits_Count;

        M_Dragon_Die boss_info;

        IList<int> current_Die_Fishs;

        /// <summary>
        /// Running totals, not per-group amounts: entry i is the gold of groups 0 to i added
        /// together.
        /// </summary>
        List<long> Hit_Gold_List;

        /// <summary>
        /// Total already counted up on the score label; TweenScore starts each count from here.
        /// </summary>
        long CurrentHitGold;

        /// <summary>
        /// Fish shown so far on the hit counter; PlayHit adds one for each fish.
        /// </summary>
        int HitCount;
        /// <summary>
        /// Total fish in all groups minus one, because CalculateGold starts it at -1; PlayFinalHit
        /// counts the label up to this value.
        /// </summary>
        int TotalHitCount;
        TweenAlpha Hit_tweenAlpha;

        GameObject First_Phoenix;

        tk2dSpriteAlpha hitAlpha;

        /// <summary>
        /// Local y positions of the children of Points, filled by SetTarget; GetPhoenixInfo picks
        /// spawn heights from them.
        /// </summary>
        List<int> Phoenix_Points;

        GameObject Points_Obj;

        public void Awake()
        {
            // Instantiates the prefab from the first prize bundle that holds an InGameFirePhoenix
            // asset and skips the rest.
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                UnityEngine.Object obj;
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "InGameFirePhoenix", out obj))
                {
                    GameObject = (GameObject)UnityEngine.Object.Instantiate(obj);
                    break;
                }
            }
            GameObject.AddComponent<ComponentView>().Component = this;
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            configComponent = Game.Scene.GetComponent<GameConfigComponent>();
            fishComponent = Game.Scene.GetComponent<FishComponent>();
            trans = GameObject.transform;
            PhoenixPool = trans.Find("Phoenix_pool");
            MainScore = trans.Find("MainScore").gameObject;
            PaoBei_Obj = MainScore.transform.Find("paobei").gameObject;
            Score_Obj = MainScore.transform.Find("score").gameObject;
            PaoBei_Label = PaoBei_Obj.transform.Find("pb").GetComponent<UILabel>();
            Score_Self_Label = Score_Obj.transform.Find("score_self").GetComponent<UILabel>();
            Score_Other_Label = Score_Obj.transform.Find("score_other").GetComponent<UILabel>();

            Show_Obj = trans.Find("Show").gameObject;
            orb_show_Animator = Show_Obj.transform.Find("orb_show").GetComponent<tk2dSpriteAnimator>();
            yumao_Animator = Show_Obj.transform.Find("yumao").GetComponent<tk2dSpriteAnimator>();
            yumao_quan_Animator = Show_Obj.transform.Find("yumao_quan").GetComponent<tk2dSpriteAnimator>();

            Fire_Obj = trans.Find("Fire").gameObject;

            Hit_Obj = trans.Find("Hit").gameObject;
            hit_Animator = Hit_Obj.transform.Find("hit").GetComponent<tk2dSpriteAnimator>();
            hitAlpha = hit_Animator.transform.GetComponent<tk2dSpriteAlpha>();
            Hit_Count_Label = Hit_Obj.transform.Find("count").GetComponent<UILabel>();
            Hit_tweenAlpha = Hit_Count_Label.GetComponent<TweenAlpha>();


            Phoenix_Anim = trans.Find("spine_phoenix").GetComponent<Spine.Unity.SkeletonAnimation>();
            Boom = trans.Find("Boom").gameObject;

            First_Phoenix = trans.Find("First_Phoenix").gameObject;

            Points_Obj = trans.Find("Points").gameObject;

            BoomAnimators = new List<tk2dSpriteAnimator>();
            Phoenix_Points = new List<int>();
            for (int i = 0; i < Boom.transform.childCount; i++)
            {
                BoomAnimators.Add(Boom.transform.GetChild(i).GetComponent<tk2dSpriteAnimator>());
            }
            

            PlayerPrizeTarget = new Dictionary<EPlayerPosition, Vector3>();
            // Completion of the orb animation is what moves the sequence past Play, so this
            // callback must be set before any StartPlay.
            orb_show_Animator.AnimationCompleted = (obj, clip) =>
            {
                Orb_Show_Finished();
            };
            SetDepth();
            // Seat targets and spawn points are read one frame later; until then PlayerPrizeTarget
            // is empty and GetTarget would throw KeyNotFoundException.
            CoroutineManager.StartCoroutine(SetTarget());
        }

        private void SetDepth()
        {
            // Boom, fire and first-phoenix sprites get increasing orders above BossUI, so each
            // later layer draws on top of the earlier ones.
            for (int i = 0; i < BoomAnimators.Count; i++)
            {
                BoomAnimators[i].transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 1;
            }
            for (int i = 0; i < Fire_Obj.transform.childCount; i++)
            {
                Fire_Obj.transform.GetChild(i).transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 2;
            }
            First_Phoenix.transform.Find("phoenix").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 3;
            Phoenix_Anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossUI + 6;
            trans.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossUI + 7;

            orb_show_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI_FirePhoenix + 1;
            yumao_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI_FirePhoenix + 1;
            yumao_quan_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI_FirePhoenix + 2;

            MainScore.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Boss_ZhuanPan + 2;

            hit_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Hit + 1;
            Hit_Obj.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.Hit + 2;
        }

        /// <summary>
        /// Puts every part back to its hidden start state and hides the root; the given position
        /// becomes the start point of the Show group.
        /// </summary>
        private void Reset(Vector3 pos)
        {
            // Cancels every coroutine of a show still in progress, so a new StartPlay or
            // OtherPlayerLeave cuts the old chain off.
            CoroutineManager.StopAllCoroutines();
            MainScore.SetActive(false);
            PaoBei_Obj.SetActive(false);

            // Undoes the fade that PlayFinal plays on the hit count label.
            Hit_tweenAlpha.ResetToBeginning();
            Score_Obj.SetActive(false);

            Show_Obj.transform.position = pos;
            Show_Obj.SetActive(false);
            orb_show_Animator.gameObject.SetActive(false);
            yumao_Animator.gameObject.SetActive(false);
            yumao_quan_Animator.gameObject.SetActive(false);

            Fire_Obj.SetActive(false);

            Hit_Obj.SetActive(false);
            Hit_Count_Label.text = "";

            Boom.SetActive(false);
            HitCount = 0;
            CurrentHit_Index = 0;
            CurrentHitGold = 0;

            First_Phoenix.SetActive(false);
            // Start x of the first phoenix; CreatFirstPhoenix moves it from here to +1011.
            First_Phoenix.transform.localPosition = new Vector3(-1011, 0, 0);
            for (int i = 0; i < BoomAnimators.Count; i++)
            {
                BoomAnimators[i].gameObject.SetActive(false);
            }

            Phoenix_Anim.gameObject.SetActive(false);

            // Play grows the score panel from zero scale, so it has to start at zero.
            MainScore.transform.localScale = Vector3.zero;
            GameObject.SetActive(false);
        }

        public IEnumerator SetTarget()
        {
            yield return null;
            PlayerPrizeTarget[EPlayerPosition.left_bottom] = trans.Find("left_bottom").position;
            PlayerPrizeTarget[EPlayerPosition.left_up] = trans.Find("left_up").position;
            PlayerPrizeTarget[EPlayerPosition.right_bottom] = trans.Find("right_bottom").position;
            PlayerPrizeTarget[EPlayerPosition.right_up] = trans.Find("right_up").position;

            for (int i = 0; i < Points_Obj.transform.childCount; i++)
            {
                // Only the y of each point is kept, truncated to an int.
                Phoenix_Points.Add((int)(Points_Obj.transform.GetChild(i).localPosition.y));
            }

            GameObject.SetActive(false);
        }

        /// <summary>
        /// Starts a show for the seat's player from the server's die message; die_Pos is where the
        /// orb effect appears.
        /// </summary>
        public void StartPlay(EPlayerPosition pos, M2C_FishDie info, Vector3 die_Pos)
        {
            this.pos = pos;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            fishDie_Info = info;
            boss_info = info.Dragon;
            // Empties the fish list that CreateCloneFish fills for the final sequence.
            list = new List<Fish>();
            
            Reset(die_Pos);
            PaoBei_Label.text = GoldHelper.ToAbbreviationNumber(fishDie_Info.Pb1B1);
            // Example: five wild-fish groups give Hits_Count 4, so groups 0 to 3 run through
            // PlayHit and group 4 is part of the final.
            Hits_Count = boss_info.WildFishes.count - 1;
            //算出每次击中的金币数量
            CalculateGold();
            // The other-player label or the own-player label is chosen and only that one is shown;
            // TweenScore and PlayFinalScore write to it.
            Score_Label = player.InfoInGameUser.IsOtherPlayer ? Score_Other_Label : Score_Self_Label;
            Score_Other_Label.gameObject.SetActive(player.InfoInGameUser.IsOtherPlayer);
            Score_Self_Label.gameObject.SetActive(!player.InfoInGameUser.IsOtherPlayer);
            Score_Label.text = "0";
            GameObject.SetActive(true);
            CoroutineManager.StartCoroutine(Play());
        }

        /// <summary>
        /// Builds the cumulative gold per group from each fish's config rate times Pb1B1. Example:
        /// Pb1B1 10, group 0 with rates 2 and 3, group 1 with rate 5 gives Hit_Gold_List [50, 100]
        /// and TotalHitCount -1 + 2 + 1 = 2.
        /// </summary>
        void CalculateGold()
        {
            Hit_Gold_List = new List<long>();
            TotalHitCount = -1;
            long total_Gold = 0;
            for (int i = 0; i < boss_info.WildFishes.count; i++)
            {
                long gold = 0;
                for (int j = 0; j < boss_info.WildFishes[i].Fishes.count; j++)
                {
                    FishHwConfig conf = configComponent.Get(typeof(FishHwConfig), boss_info.WildFishes[i].Fishes[j]) as FishHwConfig;
                    // Both factors are cast to long before multiplying, so the product is computed
                    // in 64 bits.
                    gold += (long)fishDie_Info.Pb1B1 * (long)conf.rate;
                }
                TotalHitCount += boss_info.WildFishes[i].Fishes.count;
                total_Gold += gold;
                Hit_Gold_List.Add(total_Gold);
            }
        }
        /// <summary>
        /// Shows the orb at the death point and pops the score panel out at the seat; the orb's
        /// completion callback carries the sequence on.
        /// </summary>
        IEnumerator Play()
        {
            Show_Obj.SetActive(true);
            orb_show_Animator.gameObject.SetActive(true);
            orb_show_Animator.PlayFromFrame(0);
            MusicSoundComponent.Instance.PlaySound("sound_hw_orb");

            MainScore.transform.position = GetTarget();
            MainScore.SetActive(true);
            PaoBei_Obj.SetActive(true);

            // Grows to 1.2 over 0.33 s, then settles to 1 over 0.17 s.
            MainScore.transform.DOScale(1.2f, 0.33f);
            yield return new WaitForSeconds(0.33f);
            MainScore.transform.DOScale(1, 0.17f);
        }

        /// <summary>
        /// Returns the score panel position for the owning seat. When the player view is inverted,
        /// each seat maps to the diagonally opposite target; left_bottom maps to right_up, and any
        /// seat not named in the branches maps to left_bottom.
        /// </summary>
        Vector3 GetTarget()
        {
            Vector3 pos_;
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                if (this.pos == EPlayerPosition.left_bottom)
                {
                    pos_ = PlayerPrizeTarget[EPlayerPosition.right_up];
                }
                else if (this.pos == EPlayerPosition.right_bottom)
                {
                    pos_ = PlayerPrizeTarget[EPlayerPosition.left_up];
                }
                else if (this.pos == EPlayerPosition.left_up)
                {
                    pos_ = PlayerPrizeTarget[EPlayerPosition.right_bottom];
                }
                else
                {
                    pos_ = PlayerPrizeTarget[EPlayerPosition.left_bottom];
                }
            }
            else
            {
                pos_ = PlayerPrizeTarget[this.pos];
            }
            return pos_;
        }

        void Orb_Show_Finished()
        {
            orb_show_Animator.gameObject.SetActive(false);
            yumao_Animator.transform.localScale = Vector3.zero;
            yumao_Animator.gameObject.SetActive(true);
            yumao_Animator.PlayFromFrame(0);
            CoroutineManager.StartCoroutine(StartMoveYuMao());
        }

        /// <summary>
        /// Timeline: the feather scales in over 1 s, the Show group moves to the world origin over
        /// 1 s, and the ring plays for 0.7 s before the boom starts.
        /// </summary>
        IEnumerator StartMoveYuMao()
        {
            yumao_Animator.transform.DOScale(1, 1f);
            yield return new WaitForSeconds(1f);

            Show_Obj.transform.DOMove(Vector3.zero, 1f);
            yield return new WaitForSeconds(1f);

            yumao_quan_Animator.gameObject.SetActive(true);
            yumao_quan_Animator.PlayFromFrame(0);
            yield return new WaitForSeconds(0.7f);

            yumao_quan_Animator.gameObject.SetActive(false);
            yumao_Animator.gameObject.SetActive(false);
            CoroutineManager.StartCoroutine(PlayBoom());
        }

        /// <summary>
        /// After 0.9 s of boom animation it starts the camera shake, power-up music and looping
        /// flame sound; the flame loop is stopped in PlayFinalHit or OtherPlayerLeave.
        /// </summary>
        IEnumerator PlayBoom()
        {
            Boom.SetActive(true);
            for (int i = 0; i < BoomAnimators.Count; i++)
            {
                BoomAnimators[i].gameObject.SetActive(true);
                BoomAnimators[i].PlayFromFrame(0);
            }
            yield return new WaitForSeconds(0.9f);
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayLoopShake();
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom");

            MusicSoundComponent.Instance.PlayMusic("bg_px_powerup");
            MusicSoundComponent.Instance.PlayLoopSound("sound_px_power_flame");
            Fire_Obj.SetActive(true);

            CoroutineManager.StartCoroutine(CreatFirstPhoenix());
        }
        bool CanCreatePhoenix;
        /// <summary>
        /// Starts the phoenix spawner; it runs until PlayOnceOver or a Reset clears the flag or
        /// stops its coroutine.
        /// </summary>
        public void CreatePhoenix()
        {
            CanCreatePhoenix = true;
            CoroutineManager.StartCoroutine(StartCreatePhoenix());
        }

        int lastIndex = -1;
        int depth_Z =  0;
        IEnumerator StartCreatePhoenix()
        {
            lastIndex = -1;
            depth_Z = 0;
            // Spawns one pooled phoenix every 0.2 s, each with a depth one lower than the last: 0,
            // -1, -2 and so on.
            while (CanCreatePhoenix)
            {
                Item_FirePhoenixComponent item = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetFirePhoenix();
                PhoenixInfo info = GetPhoenixInfo();
                item.Play(info.Y, info.Index,depth_Z);
                yield return new WaitForSeconds(0.2f);
                depth_Z--;
            }
        }

        /// <summary>
        /// Picks a spawn height, never the same point twice in a row. The first pick draws from all
        /// points. Later picks remove the last used point and draw from the rest, so the fixed
        /// ranges expect Phoenix_Points to hold five entries. The chosen y is mapped back to its
        /// index in the full list, and that index becomes lastIndex.
        /// </summary>
        PhoenixInfo GetPhoenixInfo()
        {
            List<int> temp = new List<int>();
            if (lastIndex != -1)
            {
                temp.AddRange(Phoenix_Points);
                temp.RemoveAt(lastIndex);
                lastIndex = UnityEngine.Random.Range(0, 4);
            }
            else
            {
                temp.AddRange(Phoenix_Points);
                lastIndex = UnityEngine.Random.Range(0, 5);
            }
            int y = temp[lastIndex];
            int index = Phoenix_Points.IndexOf(y);
            lastIndex = index;
            return new PhoenixInfo { Y = y, Index = index };
        }

        public IEnumerator CreatFirstPhoenix()
        {
            First_Phoenix.SetActive(true);
            // Speed-based: 1011 units per second over the 2022-unit path takes 2 s, which matches
            // the 0.5 + 0.5 + 1 s of waits before it is hidden.
            First_Phoenix.transform.DOLocalMoveX(1011, 1011f).SetSpeedBased().SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.5f);
            CreatePhoenix();
            yield return new WaitForSeconds(0.5f);
            // The hit counter, the first group's hits and the small explosions all start together,
            // 1 s after the first phoenix.
            Hit_Obj.SetActive(true);
            CoroutineManager.StartCoroutine(PlayHit());
            CreatePhoenixBoom();
            yield return new WaitForSeconds(1f);
            First_Phoenix.SetActive(false);
        }

        bool CanCreatePhoenix_Boom;
        void CreatePhoenixBoom()
        {
            CanCreatePhoenix_Boom = true;
            CoroutineManager.StartCoroutine(StartCreatePhoenixBoom());
        }

        /// <summary>
        /// Plays a pooled explosion at a random coin position, then waits a random 0 to 0.5 s
        /// before the next.
        /// </summary>
        IEnumerator StartCreatePhoenixBoom()
        {
            while (CanCreatePhoenix_Boom)
            {
                Vector3 pos = fishPrefabManager.GetRandomCoinPos();
                Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetFirePhoenixBoom().Play(pos);
                yield return new WaitForSeconds(Random.Range(0f, 0.5f));
            }
        }

        /// <summary>
        /// Plays one group's fish deaths with a timed counter bump for each fish, then waits a
        /// random tail time and hands over to PlayOnceOver.
        /// </summary>
        public IEnumerator PlayHit()
        {
            // Config 1000 holds the tail times; one is drawn at random after the group ends.
            string array = (configComponent.Get(typeof(FishHwFirePhoenixConfig), 1000) as FishHwFirePhoenixConfig).countArray;
            List<float> list = ToList(array);
            float waitTime = list[Random.Range(0, list.Count)];
            current_Die_Fishs = boss_info.WildFishes[CurrentHit_Index].Fishes;
            int index = Random.Range(0,3);
            int count = current_Die_Fishs.Count;
            // The timing row id joins the fish count and a random 0 to 2 as decimal digits.
            // Example: 3 fish and index 2 give "32", so id 32; 12 fish and index 1 give id 121.
            // The row must list at least as many times as there are fish.
            int my_Id = System.Convert.ToInt32((count.ToString() + index.ToString()));
            string curreentTimeArray = (configComponent.Get(typeof(FishHwFirePhoenixConfig), my_Id) as FishHwFirePhoenixConfig).countArray;
            List<float> currentTimeList = ToList(curreentTimeArray);
            Tweener tween = null;
            for (int i = 0; i < count; i++)
            {
                MusicSoundComponent.Instance.PlayCanStopSound("sound_px_power_num");
                HitCount++;
                Hit_Count_Label.text = HitCount.ToString();
                // Each hit sets the counter to 1.3 scale and tweens it back to 1 over 0.1 s; the
                // previous tween is killed first so it cannot fight the new one.
                Hit_Obj.transform.localScale = Vector3.one * 1.3f;
                if (tween != null)
                {
                    tween.Kill();
                }
                tween = Hit_Obj.transform.DOScale(1f, 0.1f);
                CreateSingleCloneFish(current_Die_Fishs[i]);

                yield return new WaitForSeconds(currentTimeList[i]);
                MusicSoundComponent.Instance.StopCanStopSound("sound_px_power_num");
            }

            yield return new WaitForSeconds(waitTime);
            CoroutineManager.StartCoroutine(PlayOnceOver());
        }

        /// <summary>
        /// Turns an underscore-separated list of frame counts into seconds at 30 frames per second.
        /// Example: "15_30" becomes 0.5 and 1.0.
        /// </summary>
        List<float> ToList(string array)
        {
            List <int> countList = array.ToList<int>(new char[] { '_' });
            List<float> list = new List<float>();
            float countTime = 1f / 30f;
            for (int i = 0; i < countList.Count; i++)
            {
                list.Add(countList[i] * countTime);
            }
            return list;
        }

        /// <summary>
        /// The id passed in only sets the gold value. The fish that visibly dies is any awake fish
        /// picked at random, and it is cloned so the live fish stays in play. If no awake fish
        /// exist nothing is cloned.
        /// </summary>
        void CreateSingleCloneFish(int id)
        {
            List<Fish> fishs = fishComponent.GetActiveFishIdsByBullAwake();
            Fish fish = fishs.Count > 0 ? fishs[RandomHelper.RandomNumber(0, fishs.Count)] : null;
            if (fish != null && fish.FishInfo != null)
            {
                Fish fish_C = fishComponent.GetCloneFish(fish.FishInfo.FishInstanceID);
                long gold = (configComponent.Get(typeof(FishHwConfig), id) as FishHwConfig).rate * fishDie_Info.Pb1B1;
                (fish_C.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, gold, true);
            }
            CoroutineManager.StartCoroutine(DelayPlayCoinSound());
        }

        /// <summary>
        /// Plays the coin sound 3.5 s after a hit, and only for the local player.
        /// </summary>
        IEnumerator DelayPlayCoinSound()
        {
            yield return new WaitForSeconds(3.5f);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in");
            }
        }

        /// <summary>
        /// Moves to the next group. While groups remain it starts the next PlayHit at once and, 3 s
        /// later, counts the score up to the total of the group just finished. After the last
        /// PlayHit both spawners are stopped and the final sequence begins.
        /// </summary>
        IEnumerator PlayOnceOver()
        {
            CurrentHit_Index++;
            if (CurrentHit_Index < Hits_Count)
            {
                CoroutineManager.StartCoroutine(PlayHit());
                yield return new WaitForSeconds(3.0f);
                TweenScore(CurrentHit_Index-1);
  
            }
            else
            {
                CanCreatePhoenix_Boom = false;
                CanCreatePhoenix = false;
                CoroutineManager.StartCoroutine(PlayFinal());
                Game.Scene.GetComponent<FishShakeCameraComponent>().StopLoopShake();
            }
        }


        IEnumerator PlayFinal()
        {
            // The spine phoenix crosses from x -1278 to +1278 in 3.6 s at constant speed.
            Phoenix_Anim.transform.localPosition = Vector3.left * 1278;
            Phoenix_Anim.gameObject.SetActive(true);
            Phoenix_Anim.Initialize(false);
            // Initialize(false) is called before SetAnimation so the skeleton is set up again each
            // time the object is shown.
            Phoenix_Anim.AnimationState.SetAnimation(0, "Phoenix_atk2", true);

            Phoenix_Anim.transform.DOLocalMoveX(1278, 3.6f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(1.2f);

            // The boom animators play again 1.2 s after the phoenix starts; 0.4 s later the shake,
            // hit count-up and final score start together.
            for (int i = 0; i < BoomAnimators.Count; i++)
            {
                BoomAnimators[i].gameObject.SetActive(true);
                BoomAnimators[i].PlayFromFrame(0);
            }
            MusicSoundComponent.Instance.PlaySound("sound_px_power_sound_px");
            MusicSoundComponent.Instance.PlaySound("sound_px_power_boom");
            yield return new WaitForSeconds(0.4f);
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayLoopShake();
            CoroutineManager.StartCoroutine(PlayFinalHit());
            CoroutineManager.StartCoroutine(PlayFinalScore());

            // The timeline from the boom is 1.1 s, then the hit scale eases back to 1 over 1 s. At
            // 1.13 s the shake stops and the hit sprite and count fade, and after 3.9 s more
            // Finished runs.
            yield return new WaitForSeconds(1.1f);
            Hit_Obj.transform.DOScale(1f, 1f).SetEase(Ease.Linear);

            yield return new WaitForSeconds(1.13f);
            Game.Scene.GetComponent<FishShakeCameraComponent>().StopLoopShake();
            hitAlpha.Play();
            Hit_tweenAlpha.PlayForward();
            yield return new WaitForSeconds(3.9f);
            CoroutineManager.StartCoroutine(Finished());
        }

        /// <summary>
        /// Kills the remaining fish on screen at once, then after 3.5 s counts the score to the
        /// final cumulative total. CurrentHit_Index equals Hits_Count here, which is the last index
        /// of Hit_Gold_List.
        /// </summary>
        IEnumerator PlayFinalScore()
        {
            CreateCloneFish();
            yield return new WaitForSeconds(3.5f);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                MusicSoundComponent.Instance.PlaySound("sound_hw_coin_in");
            }
            TweenScore(CurrentHit_Index);
        }

        /// <summary>
        /// Live awake fish picked for the final kill, trimmed by CalcFinalFishs.
        /// </summary>
        List<Fish> list;
        void CreateCloneFish()
        {
            list = fishComponent.GetActiveFishIdsByBullAwake();
            // The budget is the gold not yet counted onto the score label.
            CalcFinalFishs(fishDie_Info.SumGold - CurrentHitGold, 20);
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FishInfo != null)
                {
                    Fish fish_C = fishComponent.GetCloneFish(list[i].FishInfo.FishInstanceID);
                    long gold = (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig).rate * fishDie_Info.Pb1B1;
                    // Only fish whose base id is below 14 play the death with gold.
                    if (fish_C.FishInfo.FishBase.Id < 14)
                    {
                        (fish_C.BaseCommonFishComponent as CommonFishComponent_Hw).FishDie(player.PlayerPosition, gold, true);
                    }
                }
            }
        }

        long gold;
        /// <summary>
        /// Keeps the leading fish from the list while their summed value stays within the gold the
        /// server reported as still unpaid. The check runs before each add, so up to maxCount+1
        /// fish can be kept. Fish without FishInfo are skipped, as in CreateCloneFish.
        /// </summary>
        void CalcFinalFishs(long currentGold, int maxCount)
        {
            gold = 0;
            List<Fish> temp = new List<Fish>();
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].FishInfo == null)
                {
                    continue;
                }
                gold += (configComponent.Get(typeof(FishHwConfig), (int)list[i].FishInfo.FishBase.Id) as FishHwConfig).rate * fishDie_Info.Pb1B1;
                if (gold > currentGold || temp.Count > maxCount)
                {
                    break;
                }
                temp.Add(list[i]);
            }
            list = temp;
        }

        /// <summary>
        /// Pops the counter to 1.4 scale, then counts the label from the current HitCount up to
        /// TotalHitCount over 1 s. On completion it hides the fire, stops the flame loop and leaves
        /// the counter at 1.7 scale.
        /// </summary>
        IEnumerator PlayFinalHit()
        {
            Hit_Obj.transform.DOScale(1.4f, 0.0667f).SetEase(Ease.Linear);
            yield return new WaitForSeconds(0.0667f);
            CoroutineManager.StartCoroutine(PlayFinalMusic());
            double baseScore = (double)HitCount;
            DOTween.To(() => baseScore, value => Hit_Count_Label.text = GoldHelper.ToCommasNumber((long)value),
                TotalHitCount, 1).SetEase(Ease.Linear).onComplete = () =>
                {
                    Fire_Obj.SetActive(false);
                    MusicSoundComponent.Instance.StopLoopSound("sound_px_power_flame");
                    Hit_Obj.transform.localScale = Vector3.one * 1.7f;
                };
        }

        /// <summary>
        /// Plays the count sound to match the remaining count, at most three times in 1 s. Example:
        /// 10 hits left gives 0.1 s, clamped to 0.333 s, so 3 plays; 2 left gives 0.5 s and 2
        /// plays. When none are left, float division gives infinity and Convert.ToInt32(0) gives 0
        /// plays.
        /// </summary>
        IEnumerator PlayFinalMusic()
        {
            float time = 1f/(TotalHitCount - HitCount);
            if (time < 0.333f)
            {
                time = 0.333f;
            }
            int times = System.Convert.ToInt32(1f / time);
            for (int i = 0; i < times; i++)
            {
                MusicSoundComponent.Instance.PlayCanStopSound("sound_px_power_num");
                yield return new WaitForSeconds(time);
                MusicSoundComponent.Instance.StopCanStopSound("sound_px_power_num");
            }
        }

        /// <summary>
        /// Counts the score label from CurrentHitGold up to the cumulative total at the given index
        /// over 2 s, and stores that total at once as the new CurrentHitGold. The index is clamped
        /// to the last entry. When it equals Hits_Count, the label ends on SumGold, so the final
        /// number shown is the server's total and not the sum of config rates.
        /// </summary>
        void TweenScore(int currentIndex)
        {
            Score_Obj.SetActive(true);
            currentIndex = Mathf.Min(currentIndex, Hit_Gold_List.Count - 1);
            double baseScore = CurrentHitGold;
            CurrentHitGold = Hit_Gold_List[currentIndex];
            DOTween.To(() => baseScore, value => Score_Label.text = GoldHelper.ToCommasNumber((long)value),
                Hit_Gold_List[currentIndex], 2).SetEase(Ease.Linear).onComplete = () =>
                {
                    if (currentIndex == Hits_Count)
                    {
                        Score_Label.text = GoldHelper.ToCommasNumber(fishDie_Info.SumGold);
                    }
                };
        }

        /// <summary>
        /// Shrinks the score panel away (1.1 over 0.13 s, then 0 over 0.17 s) and adds SumGold to
        /// the player's score. For the local player it acknowledges the award and may show the
        /// rating event. It then resets the view and restores the background music that PlayBoom
        /// replaced.
        /// </summary>
        IEnumerator Finished()
        {
            MainScore.transform.DOScale(1.1f, 0.13f);
            yield return new WaitForSeconds(0.13f);
            MainScore.transform.DOScale(0, 0.17f);
            yield return new WaitForSeconds(0.17f);
     
            player.AddScore(fishDie_Info.SumGold);
            hitAlpha.Reset();
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                FishHelper.RequestAckAward(fishDie_Info.AwardNoticeId);
            }
            if (!player.InfoInGameUser.IsOtherPlayer && 
                FishHelper.GetIsBigWin_Hw(EDie_FishType.FirePhoenix, fishDie_Info.SumGold / fishDie_Info.Pb1B1))
            {
                Game.EventSystem.Run("Show_GoodEvaluate");
            }
            Reset(Vector3.zero);
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
        }

        /// <summary>
        /// Ends the show at once if the leaving seat owns it and it is visible. It stops the
        /// sounds, shake and music that a cut-short show would leave running, and no score is
        /// added.
        /// </summary>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            if(this.pos == pos)
            {
                if (GameObject.activeSelf)
                {
                    GameObject.SetActive(false);
                    Reset(Vector3.zero);
                    MusicSoundComponent.Instance.StopLoopSound("sound_px_power_flame");
                    Game.Scene.GetComponent<FishShakeCameraComponent>().StopLoopShake();
                    Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
                }
            }
        }
    }
}
