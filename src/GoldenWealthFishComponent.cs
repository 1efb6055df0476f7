/*
 * Drives a special fish that grows from small to medium to large the longer it stays on screen,
 * shows a rising jackpot, and plays a scripted death that hands off to a turntable. Awake finds
 * the child objects and subscribes to the fish's reset, spine-run and invert events. SpineRun
 * picks the starting level from the swim delay, and StartRun begins the animations, jackpot
 * request, stay timer and swim sound. Update, driven each frame, upgrades the level at 30 and 60
 * seconds through ChangeAnim. GoldenWealthDie stops those coroutines, blocks the killer's seat,
 * runs Play and finally recycles the fish, while ResetFish returns everything to the None state.
 */
using ETModel;
using ETView;
using DG.Tweening;
using UnityEngine;
using System;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using ETHotfix;

//GoldenWealthFishComponent
namespace ETHotfix
{
    public class GoldenWealthFishComponent : Component
    {
        public EPlayerPosition pos;
        /// <summary>
        /// Copied from the death message in GoldenWealthDie and forwarded to the turntable in Play.
        /// </summary>
        public long sumGold;
        Fish fish;
        long AwardNoticeId;
        public long KillPlayerId;
        Player player;
        InfoFishSwim fishSwim;
        BaseSpineFishComponent SpineFishComponent;
        SkeletonAnimation fish_jackPot_spine;
        GameObject jackpot;
        int pb;
        UILabel jackPot_Label;
        /// <summary>
        /// None until SpineRun picks a level; small, medium and large select animations, colliders
        /// and upgrade timing.
        /// </summary>
        EGoldenWealthState State;//状态 等级
        /// <summary>
        /// Displayed jackpot, set once from the server by RequestJp and then raised locally by
        /// StartJp.
        /// </summary>
        double Jp;//奖池
        Tweener tweener;

        GameObject collider_1;
        GameObject collider_2;
        GameObject collider_lock_1;
        GameObject collider_lock_2;

        /// <summary>
        /// Seconds on screen: it starts at the negated swim delay, and CalcTime adds one per second
        /// up to 60; Update compares it with 30 and 60.
        /// </summary>
        float stayTime;//停留时间
        Coroutine coroutine_jp;
        Coroutine coroutine_time;
        Coroutine coroutine_sound;

        GameObject Boom;
        IList<M_Good_Item> Items;

        public void Awake()
        {
            fish = GetParent<Fish>();
            jackpot = fish.Transform.Find("jackpot").gameObject;
            fish_jackPot_spine = jackpot.transform.Find("spine").GetComponent<SkeletonAnimation>();
            jackPot_Label = fish_jackPot_spine.transform.Find("Label").GetComponent<UILabel>();
            collider_1 = fish.Transform.Find("collider_1").gameObject;
            collider_2 = fish.Transform.Find("collider_2").gameObject;
            collider_lock_1 = fish.Transform.Find("collider_lock_1").gameObject;
            collider_lock_2 = fish.Transform.Find("collider_lock_2").gameObject;
            Boom = fish.Transform.Find("Boom").gameObject;

            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();

            fish.AddComponent<MultiLockFishComponent>();
            // Removing before adding keeps a single subscription if Awake runs again on the same
            // fish.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;

            fish.GetComponent<FishMoveCompoent>().Invert -= Invert;
            fish.GetComponent<FishMoveCompoent>().Invert += Invert;

            // Fish body, jackpot spine and jackpot panel get consecutive sorting orders, so the
            // jackpot draws above the fish.
            fish.Transform.Find("fish_spine").GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.GoldenWeath;
            fish_jackPot_spine.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.GoldenWeath + 1;
            jackpot.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.GoldenWeath + 2;
        }

        /// <summary>
        /// 翻转
        /// </summary>
        /// <param name="angle"></param>
        void Invert(Vector3 angle)
        {
            // Copies the move angle onto every child and adjusts z. With y > 0 a z of 90 becomes
            // −90; with y ≤ 0 any z other than 90 becomes 360 − z. For example, (0, 0, 30) gives
            // children (0, 0, 330).
            if (angle.y > 0)
            {
                if (angle.z == 90)
                {
                    for (int i = 0; i < fish.Transform.childCount; i++)
                    {
                        fish.Transform.GetChild(i).transform.localEulerAngles = new Vector3(angle.x, angle.y, -90);
                    }
                }
                else
                {
                    for (int i = 0; i < fish.Transform.childCount; i++)
                    {
                        fish.Transform.GetChild(i).localEulerAngles = angle;
                    }
                }
            }
            else
            {
                if (angle.z == 90)
                {
                    for (int i = 0; i < fish.Transform.childCount; i++)
                    {
                        fish.Transform.GetChild(i).localEulerAngles = angle;
                    }
                }
                else
                {
                    for (int i = 0; i < fish.Transform.childCount; i++)
                    {
                        fish.Transform.GetChild(i).localEulerAngles = new Vector3(angle.x, angle.y, 360 - angle.z);
                    }
                }
            }
        }

        void ResetFish()
        {
            // With State None, SetCollider turns all four extra colliders off and Update does
            // nothing until SpineRun runs again.
            fishSwim = null;
            tweener?.Kill();
            State = EGoldenWealthState.None;
            SetCollider();

            stayTime = 0;

            Boom.gameObject.SetActive(false);
            SpineFishComponent.Reset();
            SpineFishComponent.InitSpine();
            fish_jackPot_spine.Initialize(true);
            jackpot.SetActive(false);
            fish_jackPot_spine.gameObject.SetActive(false);
            fish_jackPot_spine.state.SetEmptyAnimation(0, 0);
        }

        void SpineRun()
        {
            fishSwim = fish.FishInfo.FishSwim;
            // For example, FishDelayTime −45 gives stayTime 45 and level medium. The large upgrade
            // then follows when CalcTime reaches 60, about 15 s later.
            stayTime = fishSwim.FishDelayTime * -1;

            if (fishSwim.FishDelayTime < -60)
            {
                State = EGoldenWealthState.large;//大
            }
            else if (fishSwim.FishDelayTime < -30)
            {
                State = EGoldenWealthState.medium;//中
            }
            else
            {
                State = EGoldenWealthState.small;//小
            }

            StartRun();
        }

        /// <summary>
        /// 开始移动
        /// </summary>
        void StartRun()
        {
            SpineFishComponent.Play(GetFishAnimationName());
            PlayJackPotSpine();

            // The jackpot is requested once; if the call succeeds, StartJp keeps raising it
            // locally.
            RequestJp().Coroutine();//开始轮询jp值

            coroutine_time = fish.StartCoroutine(CalcTime());
            coroutine_sound = fish.StartCoroutine(PlaySound());

            // Runs after the level is chosen, so the right collider set is active when collisions
            // are enabled.
            SetCollider();
            fish.EnableCollider(true);

            fish.StartRun();
        }

        /// <summary>
        /// 设置碰撞
        /// </summary>
        void SetCollider()
        {
            // None and small turn every extra collider off, medium enables the first body and lock
            // pair, and large enables the second.
            switch (State)
            {
                case EGoldenWealthState.None:
                case EGoldenWealthState.small:
                    collider_1.SetActive(false);
                    collider_2.SetActive(false);
                    collider_lock_1.SetActive(false);
                    collider_lock_2.SetActive(false);
                    break;
                case EGoldenWealthState.medium:
                    collider_1.SetActive(true);
                    collider_2.SetActive(false);
                    collider_lock_1.SetActive(true);
                    collider_lock_2.SetActive(false);
                    break;
                case EGoldenWealthState.large:
                    collider_1.SetActive(false);
                    collider_2.SetActive(true);
                    collider_lock_1.SetActive(false);
                    collider_lock_2.SetActive(true);
                    break;

            }
        }

        void PlayJackPotSpine()
        {
            jackpot.SetActive(true);
            fish_jackPot_spine.gameObject.SetActive(true);
            fish_jackPot_spine.state.SetAnimation(0, GetJackPotAnimationName(), true);
        }

        public void GoldenWealthDie(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            sumGold = info.SumGold;
            AwardNoticeId = info.AwardNoticeId;
            KillPlayerId = info.PlayerId;
            pb = info.Pb1B1;
            Items = info.Items;

            // Stopping the timer and zeroing stayTime keep Update from starting another level
            // change during the death sequence.
            fish.StopCoroutine(coroutine_jp);
            fish.StopCoroutine(coroutine_time);//停止计时器
            fish.StopCoroutine(coroutine_sound);
            stayTime = 0;//不再进行保底判断
            tweener?.Kill();

            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            //如果是玩家本身
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                player.SetFireEnable(false);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true); //锁定鱼池
            }

            player.InfoInGameUser.isBossGameBlockState = true;
            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(true);//关闭发射器显示
            fish.Stop();//停止移动
            SpineFishComponent.Pause();//暂停Spine动画
            fish.StartCoroutine(Play(info.GoldenWealth.Clone()));
        }

        /// <summary>
        /// Timeline: the shake runs 3 s. At 1 s the explosion shows, and at 3 s the fish and
        /// jackpot hide and any reward items fly out. At 4.5 s the turntable starts if the killer
        /// is still seated, and the fish is recycled either way.
        /// </summary>
        IEnumerator Play(M_GoldenWealth_Die info)
        {
            //震动

            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);
            fish.Transform.DOShakePosition(3f, new Vector3(UnityEngine.Random.Range(10, 20), UnityEngine.Random.Range(10, 20), 0), 25, 90, false);

            yield return new WaitForSeconds(1);//等待的时间，可以修改
            Boom.gameObject.SetActive(true);//爆炸
            MusicSoundComponent.Instance.PlaySound("sound_boss_boom");
            yield return new WaitForSeconds(2);//动画的时间，可以修改
            jackpot.SetActive(false);
            SpineFishComponent.HideFish();
            if (Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(fish.TransformPosForPool(Boom.transform.position), pos, Items);
            }

            yield return new WaitForSeconds(1.5f);
            if (!GetPlayerIsLevel()) Game.Scene.GetComponent<GoldenWealthTurnTableComponent>().Play(pos, AwardNoticeId, KillPlayerId, pb, sumGold, fish.LockPosition, info);
            fish.RecycleFish();
        }
        public IEnumerator PlaySound()
        {
            while (true)
            {
                // The swim sound repeats every 4 s but is skipped while the fish cannot be hit;
                // the loop ends only when GoldenWealthDie stops it.
                if(fish.IsCanHit) MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_swim");
                yield return new WaitForSeconds(4);
            }
        }
        public IEnumerator StartJp()
        {
            tweener = null;

            // Each 6 s linear tween raises the shown value by 500000; e.g. from 1,000,000 the
            // label reads 1,500,000 after 6 s and 2,000,000 after 12 s. The loop ends only when
            // GoldenWealthDie stops the coroutine.
            double cach_Jp = Jp + 500000f;
            while (true)
            {
                tweener = DOTween.To(() => Jp, value => { Jp = value; jackPot_Label.text = GoldHelper.ToCommasNumber(Jp); }, cach_Jp, 6).SetEase(Ease.Linear);
                yield return new WaitForSeconds(6);
                cach_Jp += 500000f;
            }
        }

        IEnumerator ChangeAnim()
        {
            // State changes before the wait, so the next Update already sees the new level and
            // does not start this coroutine again. The swim animation, colliders and jackpot
            // animation switch after the 1 s transition.
            if (State == EGoldenWealthState.small)
            {
                State = EGoldenWealthState.medium;
                SpineFishComponent.Play("L1_CHANGE", false);
                MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_lvUp");
            }
            else
            {
                State = EGoldenWealthState.large;
                SpineFishComponent.Play("L2_CHANGE", false);
                MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_lvUp");
            }

            yield return new WaitForSeconds(1);
            SpineFishComponent.Play(GetFishAnimationName());
            SetCollider();
            PlayJackPotSpine();
        }

        IEnumerator CalcTime()
        {
            // Counting stops at 60, the last threshold Update checks.
            while (stayTime < 60)
            {
                yield return new WaitForSeconds(1);
                stayTime++;
            }
        }

        string GetFishAnimationName()
        {
            switch (State)
            {
                case EGoldenWealthState.small:
                    return "L1_SWIM";
                case EGoldenWealthState.medium:
                    return "L2_SWIM";
                case EGoldenWealthState.large:
                    return "L3_SWIM";
            }
            // Fallback for None.
            return "L1_SWIM";
        }

        string GetJackPotAnimationName()
        {
            switch (State)
            {
                case EGoldenWealthState.small:
                    return "animation1";
                case EGoldenWealthState.medium:
                    return "animation2";
                case EGoldenWealthState.large:
                    return "animation3";
            }
            return "animation1";
        }


        public bool GetPlayerIsLevel()
        {
            // Returns true, which skips the turntable, when the cached killer is no longer working
            // or the seat is now held by a different account.
            if (player.PlayerState != EPlayerState.Work) return true;
            if (Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.PlayerData.AccountID != KillPlayerId) return true;

            return false;
        }

        async ETVoid RequestJp()
        {
            var jpResponse = await SessionComponent.Instance.Session.Call(new C2MH_GoldenWealth_JP()) as MH2C_GoldenWealth_JP;
            //判定返回
            if (!jpResponse.Error.Equals(0))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"C2MH_GoldenWealth_JP：{jpResponse.Error}");
                return;
            }

            Jp = jpResponse.Clone().JP;
            coroutine_jp = fish.StartCoroutine(StartJp());
        }

        public void Update()
        {
            // None is idle and large has no further level.
            if (State == EGoldenWealthState.None || State == EGoldenWealthState.large) return;

            if (State == EGoldenWealthState.small)
            {
                // Because ChangeAnim sets State immediately, each threshold fires once:
                // small→medium at 30 s, medium→large at 60 s.
                if (stayTime >= 30)
                {
                    //停留超过30秒升级
                    fish.StartCoroutine(ChangeAnim());
                }
            }
            else if (State == EGoldenWealthState.medium)
            {
                if (stayTime >= 60)
                {
                    //停留超过60秒升级
                    fish.StartCoroutine(ChangeAnim());
                }
            }

        }
    }
}
