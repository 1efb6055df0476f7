/*
 * Runs a fish that grows through small, medium and large stages while it stays in play. Each stage
 * switches the swim clip, the jackpot banner clip and which collider pair is active, while a
 * banner label counts a server-supplied jackpot upward. The fish's _SpineRun event enters
 * SpineRun, which picks the starting stage from time already spent and calls StartRun to launch
 * the jackpot request and the UpdateRate and PlaySound coroutines. UpdateRate counts seconds in
 * stayTime and calls ChangeAnim at 30 and 60. GoldenWealthDie stops that work and runs the Play
 * death sequence, which ends in RecycleFish; _ResetFish clears the state for reuse, and the shared
 * jpRequestId makes late jackpot replies get dropped.
 */
using UnityEngine;
using ETModel;
using System.Collections;
using System.Collections.Generic;
using SuperScrollView;
using DG.Tweening;
using Spine;

namespace ETHotfix
{
    public class GoldenWealthFish_HwComponent : Component
    {
        /// <summary>
        /// Seat of the killing player, stored by GoldenWealthDie and read by Play and
        /// GetPlayerIsLevel.
        /// </summary>
        public EPlayerPosition pos;
        Fish fish;
        Player player;
        InfoFishSwim fishSwim;
        BaseSpineFishComponent SpineFishComponent;
        private Spine.Unity.SkeletonAnimation fish_jackPot_spine;
        private GameObject jackpot;
        private UILabel jackPot_Label;
        /// <summary>
        /// Current growth stage, set to None by ResetFish and to a real stage by SpineRun;
        /// GetFishAnimationName, GetJackPotAnimationName and SetCollider all switch on it.
        /// </summary>
        private EGoldenWealthState State;
        private double Jp;
        Tweener tweener;
        GameObject collider_1;
        GameObject collider_2;
        GameObject collider_lock_1;
        GameObject collider_lock_2;
        /// <summary>
        /// Seconds the fish has been in play: SpineRun seeds it from the negated delay time,
        /// UpdateRate adds one per second while it is below 80, and reset and death set it back to
        /// zero.
        /// </summary>
        private float stayTime = 0;
        /// <summary>
        /// Handle of the StartJp loop, kept so GoldenWealthDie can stop it.
        /// </summary>
        Coroutine coroutine_jp;
        /// <summary>
        /// Generation counter for jackpot requests: RequestJp takes a new value and applies its
        /// reply only if no reset or death has incremented it meanwhile.
        /// </summary>
        private int jpRequestId;
        Coroutine coroutine_time;
        Coroutine coroutine_sound;
        Transform boom_pos;
        M2C_FishDie fishDie_Info;

        MeshRenderer fish_spine_MeshRender;
        MeshRenderer fish_jackPot_spine_MeshRender;
        UIPanel jackpot_panel;

        /// <summary>
        /// Caches the child objects that the stages and the death sequence use, looked up by fixed
        /// child names, and adds the spine helper component before hooking the fish's events.
        /// </summary>
        public void Awake()
        {
            fish = GetParent<Fish>();
            jackpot = fish.Transform.Find("jackpot").gameObject;
            fish_jackPot_spine = jackpot.transform.Find("spine").GetComponent<Spine.Unity.SkeletonAnimation>();
            jackPot_Label = fish_jackPot_spine.transform.Find("Label").GetComponent<UILabel>();
            collider_1 = fish.Transform.Find("collider_1").gameObject;
            collider_2 = fish.Transform.Find("collider_2").gameObject;
            collider_lock_1 = fish.Transform.Find("collider_lock_1").gameObject;
            collider_lock_2 = fish.Transform.Find("collider_lock_2").gameObject;
            boom_pos = fish.Transform.Find("boom_coin");
            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();

            fish_spine_MeshRender = fish.Transform.Find("fish_spine").GetComponent<MeshRenderer>();
            fish_jackPot_spine_MeshRender = fish_jackPot_spine.transform.GetComponent<MeshRenderer>();
            jackpot_panel = jackpot.transform.GetComponent<UIPanel>();
            // Body, jackpot spine and jackpot panel get consecutive sort orders so the banner
            // draws over the body and the panel over the banner; Play raises all three and
            // ResetFish restores these values.
            fish_spine_MeshRender.sortingOrder = FishSortOrder.GoldenWeath;
            fish_jackPot_spine_MeshRender.sortingOrder = FishSortOrder.GoldenWeath + 1;
            jackpot_panel.sortingOrder = FishSortOrder.GoldenWeath + 2;


            // Removing before adding keeps each handler subscribed once even if Awake runs again
            // on the same fish.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun-= SpineRun;
            fish._SpineRun += SpineRun;

            fish.GetComponent<FishMoveCompoent>().Invert -= Invert;
            fish.GetComponent<FishMoveCompoent>().Invert += Invert;
        }
        /// <summary>
        /// Copies the movement component's angle onto every direct child, adjusting z by the sign
        /// of y: with y above zero a z of 90 becomes -90, with y at or below zero any other z
        /// becomes 360 minus z, and the other two cases pass through unchanged. For example (0, 0,
        /// 30) gives children (0, 0, 330) and (0, 180, 90) gives (0, 180, -90).
        /// </summary>
        void Invert(UnityEngine.Vector3 angle)
        {
            if (angle.y > 0)
            {
                if (angle.z == 90)
                {
                    for (int i = 0; i < fish.Transform.childCount; i++)
                    {
                        fish.Transform.GetChild(i).localEulerAngles = new UnityEngine.Vector3(angle.x, angle.y, -90f);
                    }
                }
                else
                {
                    for (int i = 0; i < fish.Transform.childCount; i++)
                    {
                        fish.Transform.GetChild(i).localEulerAngles = new UnityEngine.Vector3(angle.x, angle.y, angle.z);
                    }
                }
            }
            else
            {
                if (angle.z == 90)
                {
                    for (int i = 0; i < fish.Transform.childCount; i++)
                    {
                        fish.Transform.GetChild(i).localEulerAngles = new UnityEngine.Vector3(angle.x, angle.y, angle.z);
                    }
                }
                else
                {
                    for (int i = 0; i < fish.Transform.childCount; i++)
                    {
                        fish.Transform.GetChild(i).localEulerAngles = new UnityEngine.Vector3(angle.x, angle.y, 360 - angle.z);
                    }
                }
            }
        }
        /// <summary>
        /// Returns the fish to a pre-run state for reuse: stage None so SetCollider turns all four
        /// colliders off, banner hidden and cleared, stay time zero and sort orders back to their
        /// spawn values.
        /// </summary>
        void ResetFish()
        {
            fishSwim = null;
            // Bumping the counter makes any RequestJp still awaiting its reply discard it.
            jpRequestId++;
            coroutine_jp = null;
            tweener?.Kill();
            State = EGoldenWealthState.None;
            SetCollider();
            stayTime = 0;
            SpineFishComponent.Reset();
            SpineFishComponent.InitSpine();
            fish_jackPot_spine.Initialize(true);
            jackpot.SetActive(false);
            this.fish_jackPot_spine.gameObject.SetActive(false);
            this.fish_jackPot_spine.state.SetEmptyAnimation(0, 0);
            fish_spine_MeshRender.sortingOrder = FishSortOrder.GoldenWeath;
            fish_jackPot_spine_MeshRender.sortingOrder = FishSortOrder.GoldenWeath + 1;
            jackpot_panel.sortingOrder = FishSortOrder.GoldenWeath + 2;
        }
        /// <summary>
        /// Takes the negated FishDelayTime as seconds already spent in play, so a more negative
        /// delay starts the fish at a later stage.
        /// </summary>
        void SpineRun()
        {
            fishSwim = fish.FishInfo.FishSwim;
            // For example a delay of -45 gives stayTime 45 and the medium stage, leaving 15
            // seconds until UpdateRate promotes it to large at 60; a delay of exactly -60 starts
            // medium at 60 and is promoted on the first tick.
            stayTime = fishSwim.FishDelayTime * -1;
            if (fishSwim.FishDelayTime < -60)
            {
                State = EGoldenWealthState.large;
            }
            else if (fishSwim.FishDelayTime < -30)
            {
                State = EGoldenWealthState.medium;
            }
            else
            {
                State = EGoldenWealthState.small;
            }
            StartRun();
        }
        /// <summary>
        /// Starts everything the live fish needs: swim clip and banner for the current stage, the
        /// jackpot fetch, the per-second stage timer, the swim sound loop, then colliders and
        /// movement.
        /// </summary>
        void StartRun()
        {
            SpineFishComponent.Play(GetFishAnimationName(), true, 0, 1);
            PlayJackPotSpine();
            // Runs without being awaited, so the jackpot count loop starts only once the reply
            // arrives.
            RequestJp().Coroutine();
            coroutine_time = fish.StartCoroutine(UpdateRate());
            coroutine_sound = fish.StartCoroutine(PlaySound());
            SetCollider();
            fish.EnableCollider(true);
            fish.StartRun();
        }
        /// <summary>
        /// Small and None leave every collider off, medium turns on the first collider and lock
        /// pair and large the second pair, so at most one pair is active.
        /// </summary>
        void SetCollider()
        {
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
                default:
                    break;
            }
        }

        void PlayJackPotSpine()
        {
            jackpot.SetActive(true);
            this.fish_jackPot_spine.gameObject.SetActive(true);
            this.fish_jackPot_spine.state.SetAnimation(0, GetJackPotAnimationName(), true);
        }
        /// <summary>
        /// Handles a kill message for this fish: records the seat and the message, cancels the
        /// stage timer, sound loop, jackpot count loop and tween, blocks input for a local player's
        /// seat, freezes the fish and starts the Play sequence.
        /// </summary>
        public void GoldenWealthDie(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            fishDie_Info = info;
            // Invalidates a jackpot reply still in flight so it cannot start a new count loop on a
            // dying fish.
            jpRequestId++;
            if (coroutine_jp != null)
            {
                fish.StopCoroutine(coroutine_jp);
                coroutine_jp = null;
            }
            fish.StopCoroutine(coroutine_time);
            fish.StopCoroutine(coroutine_sound);
            stayTime = 0f;
            tweener?.Kill();
            this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos);
            // Firing and in-game events are blocked only when the seat belongs to the local user;
            // the boss-game block flag and the fire effect are set for any seat.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                this.player.SetFireEnable(false);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true);
            }
            player.InfoInGameUser.isBossGameBlockState = true;
            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(true);
            fish.Stop();
            SpineFishComponent.Pause();
            fish.StartCoroutine(Play());
        }
        /// <summary>
        /// Death sequence lasting 2.5 seconds: a 1.5 s shake, then coin bursts and camera shake,
        /// banner and body hidden at 2.0 s, and at 2.5 s the item drop and possibly the turntable,
        /// before the fish is recycled.
        /// </summary>
        IEnumerator Play()
        {
            // Raised sort orders keep the dying fish and its banner above other fish during the
            // shake and bursts.
            fish_spine_MeshRender.sortingOrder = FishSortOrder.GoldenWealthFish_Die;
            fish_jackPot_spine_MeshRender.sortingOrder = FishSortOrder.GoldenWealthFish_Die + 1;
            jackpot_panel.sortingOrder = FishSortOrder.GoldenWealthFish_Die + 2;

            fish.Transform.DOShakePosition(1.5f, new Vector3(12, 5, 0), 18, 5);
            yield return new WaitForSeconds(1.5f);
            PlayBoom();
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);
            yield return new WaitForSeconds(0.5f);
            jackpot.SetActive(false);
            SpineFishComponent.HideFish();
            yield return new WaitForSeconds(0.5f);
            // The item drop starts from boom_coin's position converted through the fish's pool
            // transform and is skipped when the message carries no items.
            if (fishDie_Info.Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(this.GetParent<Fish>().TransformPosForPool(boom_pos.position), pos, fishDie_Info.Items);
            }
            // A false result means the seat's player is working and is the one the message names,
            // so the turntable, and for a local player the skill close, run only in that case.
            if (GetPlayerIsLevel() == false)
            {
                Game.Scene.GetComponent<GoldenWealthTurnTableComponent>().Play(pos, fishDie_Info.AwardNoticeId, fishDie_Info.PlayerId, fishDie_Info.Pb1B1, fishDie_Info.SumGold, fish.LockPosition, fishDie_Info.GoldenWealth);

                if (this.player.InfoInGameUser.IsOtherPlayer == false)
                {
                    Game.Scene.GetComponent<InGameSkillComponent>().SystemClose();
                }
            }
            fish.RecycleFish();
        }

        /// <summary>
        /// One coin burst per child of boom_coin, then a single boom sound.
        /// </summary>
        void PlayBoom()
        {
            for (int i = 0; i < boom_pos.childCount; i++)
            {
                Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(boom_pos.GetChild(i).position);
            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom");
        }

        /// <summary>
        /// Plays the swim sound every 4 seconds while the fish can be hit; the loop has no exit of
        /// its own and is stopped in GoldenWealthDie.
        /// </summary>
        public IEnumerator PlaySound()
        {
            while (true)
            {
                if (this.fish.IsCanHit)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_swim");
                }
                yield return new WaitForSeconds(4);
            }
        }
        /// <summary>
        /// Counts the label up 500000 every 6 seconds: each pass tweens Jp linearly from its
        /// current value to the next target, so a starting JP of 1,000,000 shows 1,500,000 at 6 s
        /// and 2,000,000 at 12 s.
        /// </summary>
        public IEnumerator StartJp()
        {
            tweener = null;
            var cach_Jp = Jp + 500000;
            while (true)
            {
                // The setter writes back into Jp and reformats the label on every tween step;
                // tweener holds only the latest pass, and that is the one GoldenWealthDie and
                // ResetFish kill.
                tweener = DOTween.To(() => Jp, value => {
                    Jp = value;
                    jackPot_Label.text = GoldHelper.ToCommasNumber(Jp);
                }, cach_Jp, 6f).SetEase(Ease.Linear);
                yield return new WaitForSeconds(6f);
                cach_Jp += 500000;
            }
        }
        /// <summary>
        /// Moves one stage up; State changes before the first yield, so UpdateRate's next check a
        /// second later no longer sees the old stage and does not start a second change.
        /// </summary>
        IEnumerator ChangeAnim()
        {
            if (State == EGoldenWealthState.small)
            {
                State = EGoldenWealthState.medium;
                SpineFishComponent.Play("L1_CHANGE", false, 0, 1);
                MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_lvUp");
            }
            else
            {
                State = EGoldenWealthState.large;
                SpineFishComponent.Play("L2_CHANGE", false, 0, 1);
                MusicSoundComponent.Instance.PlaySound("sound_goldenWealth_lvUp");
            }
            // The one-second wait lets the change clip play before the new stage's swim loop,
            // colliders and banner clip replace it.
            yield return new WaitForSeconds(1f);
            SpineFishComponent.Play(GetFishAnimationName(), true, 0, 1);
            SetCollider();
            PlayJackPotSpine();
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
                default:
                    return "L1_SWIM";
            }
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
                default:
                    return "animation1";
            }
        }
        /// <summary>
        /// Reads player, which GoldenWealthDie assigns, so this must not be called before a death.
        /// </summary>
        public bool GetPlayerIsLevel()
        {
            if (this.player.PlayerState != EPlayerState.Work)
            {
                //断线回来/玩家退出没有玩家UI
                return true;
            }
            if (fishDie_Info != null && Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(this.pos).InfoInGameUser.PlayerData.AccountID != fishDie_Info.PlayerId)
            {
                //不是发送方
                return true;
            }
            return false;
        }
        /// <summary>
        /// Fetches the current jackpot value and starts StartJp from it, unless the request failed
        /// or a reset or death happened while awaiting.
        /// </summary>
        private async ETVoid RequestJp()
        {
            int requestId = ++jpRequestId;
            MH2C_GoldenWealth_JP response = (MH2C_GoldenWealth_JP)await SessionComponent.Instance.Session.Call(new C2MH_GoldenWealth_JP());
            // On a server error it hides the waiting indicator, logs the code and leaves the label
            // unstarted; this check runs before the staleness check.
            if (!response.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error($"C2MH_GoldenWealth_JP：{response.Error}");
                return;
            }
            if (requestId != jpRequestId)
            {
                return;
            }
            Jp = MessageHelper.Clone(response).JP;
            this.coroutine_jp = fish.StartCoroutine(StartJp());
        }
        /// <summary>
        /// Once-per-second stage timer: small is promoted at stayTime 30 and medium at 60, and the
        /// loop ends when stayTime reaches 80.
        /// </summary>
        public IEnumerator UpdateRate()
        {
            while (stayTime<80)
            {
                // None and large need no further change, so those ticks only advance the counter.
                if (State == EGoldenWealthState.None || State == EGoldenWealthState.large)
                {

                }          
                else if(State == EGoldenWealthState.small)
                {
                    if (stayTime >= 30)
                    {
                        fish.StartCoroutine(ChangeAnim());
                    }
                }
                else if (State == EGoldenWealthState.medium)
                {
                    if (stayTime >= 60)
                    {
                        fish.StartCoroutine(ChangeAnim());
                    }
                }
                yield return new WaitForSeconds(1f);
                stayTime++;
            }
        }
    }
}
