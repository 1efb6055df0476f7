/*
 * Drives a dragon boss fish from swimming to its death sequence and removal. While swimming, it
 * plays random flight sounds; once XiFangLongDie gets the death message, it locks the killer's
 * cannon, shakes the dragon and plays a chain Spine animation. Spine events link the stages: the
 * chain animation's "01" event starts PlayDragonSpine, and each "zadi" event in the die animation
 * triggers ground-break effects and a coin payout for the group held in CurrentDieFish and
 * CurrentIndex. Normal groups are slammed at changing hit positions, then any wild groups at fixed
 * position 6, before the dragon flies away or moves to the player and is recycled.
 */
using UnityEngine;
using System.Collections;
using ETModel;
using DG.Tweening;
using System.Collections.Generic;
using Spine.Unity;
using Spine;

namespace ETHotfix
{
    /// <summary>
    /// Forwards the framework's Awake call for InGameFireDragon_BridComponent to that component's
    /// own Awake method.
    /// </summary>
    [ObjectSystem]
    public class InGameFireDragon_BridComponentAwakeSystem : AwakeSystem<InGameFireDragon_BridComponent>
    {
        public override void Awake(InGameFireDragon_BridComponent self)
        {
            self.Awake();
        }
    }

    public class XiFangLongFishComponent : Component
    {
        /// <summary>
        /// Seat of the killing player, stored by XiFangLongDie and used to look up the player,
        /// cannon and award targets.
        /// </summary>
        public EPlayerPosition pos;
        public long sumGold;
        /// <summary>
        /// Handle of the idle sound loop started by Run, kept so XiFangLongDie can stop it.
        /// </summary>
        Coroutine coroutine;
        M_Dragon_Die die_Info;
        SkeletonAnimation die_spine_anim;
        SkeletonAnimation chain_spine_anim;
        Fish fish;
        M_Dragon_Fish CurrentDieFish;
        /// <summary>
        /// Hit-position index of the group being slammed; PlayGroundBreak and the "zadi" payout
        /// read it, and SetAwakePosToCenter pins it to 6 for wild groups.
        /// </summary>
        public int CurrentIndex = 0;
        Player player;
        FishPrefabManagerComponent fishPrefabManager;

        long AwardNoticeId = 0;
        public long KillPlayerId = 0;
        List<GameObject> coin_boom_list;
        GameObject fish_obj;
        int pb;
        public IList<M_Good_Item> Items;
        /// <summary>
        /// Subscribes the fish's reset and run events and caches the child objects those handlers
        /// use. It must complete before either event is raised.
        /// </summary>
        public void Awake()
        {
            fish = this.GetParent<Fish>();
            fish.AddComponent<MultiLockFishComponent>();
            fish.AddComponent<BaseFishComponent_Brid>();
            fish.AddComponent<DynamicLockFishComponent>();
            // Removing each handler before adding it means a repeated Awake still leaves only one
            // subscription.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._Run -= Run;
            fish._Run += Run;

            fish_obj = fish.Transform.Find("AnimatedSprite").gameObject;
            die_spine_anim = fish.Transform.Find("spine_die").GetComponent<SkeletonAnimation>();
            chain_spine_anim = fish.Transform.Find("spine_chain").GetComponent<SkeletonAnimation>();
            // Both skeletons are initialised here so their AnimationState exists before the event
            // handlers are attached below.
            chain_spine_anim.Initialize(true);
            die_spine_anim.Initialize(true);
            chain_spine_anim.AnimationState.Event += OnChainStateEvent;
            die_spine_anim.AnimationState.Event += OnDieStateEvent;

            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            // The four coin-burst objects under the die skeleton are always shown and hidden
            // together by ResetFish and PlayDragonSpine.
            coin_boom_list = new List<GameObject>
            {
                die_spine_anim.transform.Find("coin_boom_1").gameObject,
                die_spine_anim.transform.Find("coin_boom_2").gameObject,
                die_spine_anim.transform.Find("coin_boom_3").gameObject,
                die_spine_anim.transform.Find("coin_boom_4").gameObject
            };

            SetDepth();
        }
        /// <summary>
        /// Stacks the layers from SpineFishDie upward: chain at +0, coin pieces at +1 and +2, coin
        /// glows at +3 and the die skeleton at +6 above all coins. The swimming sprite uses the
        /// separate SpineFish_High order.
        /// </summary>
        void SetDepth()
        {
            fish_obj.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.SpineFish_High;
            chain_spine_anim.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFishDie;
            die_spine_anim.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFishDie + 6;
            for (int i = 0; i < coin_boom_list.Count; i++)
            {
                coin_boom_list[i].transform.Find("Bn_coin_boom02").GetComponent<Renderer>().sortingOrder = FishSortOrder.SpineFishDie + 1;
                coin_boom_list[i].transform.Find("Bn_coin_boom03").GetComponent<Renderer>().sortingOrder = FishSortOrder.SpineFishDie + 1;
                coin_boom_list[i].transform.Find("Bn_coin_boom04").GetComponent<Renderer>().sortingOrder = FishSortOrder.SpineFishDie + 1;
                coin_boom_list[i].transform.Find("Bn_coin_boom05").GetComponent<Renderer>().sortingOrder = FishSortOrder.SpineFishDie + 1;
                coin_boom_list[i].transform.Find("Bn_coin_boom06").GetComponent<Renderer>().sortingOrder = FishSortOrder.SpineFishDie + 2;
                coin_boom_list[i].transform.Find("Bn_coin_boom07").GetComponent<Renderer>().sortingOrder = FishSortOrder.SpineFishDie + 2;
                coin_boom_list[i].transform.Find("Bn_coin_boom06/Bn_coin_glow_01").GetComponent<Renderer>().sortingOrder = FishSortOrder.SpineFishDie + 3;
                coin_boom_list[i].transform.Find("Bn_coin_boom07/Bn_coin_glow_01(1)").GetComponent<Renderer>().sortingOrder = FishSortOrder.SpineFishDie + 3;
            }
        }

        void Run()
        {
            coroutine = fish.StartCoroutine(StartRun());
        }

        /// <summary>
        /// Prepares a recycled fish for reuse. The alpha is set back to 1 because PlayDragonMove
        /// fades it to 0.
        /// </summary>
        void ResetFish()
        {
            die_spine_anim.Skeleton.A = 1;
            chain_spine_anim.gameObject.SetActive(false);
            die_spine_anim.gameObject.SetActive(false);
            for (int i = 0; i < coin_boom_list.Count; i++)
            {
                coin_boom_list[i].SetActive(false);
            }
        }

        public IEnumerator StartRun()
        {
            while (true)
            {
                yield return new WaitForSeconds(5f);
                // The integer overload of Random.Range excludes its maximum, so index is 1 to 4;
                // only 1 or 2 pass, so about half of the 5-second ticks play a sound, and only
                // while the fish is hittable.
                int index = Random.Range(1, 5);
                if (index < 3)
                {
                    if (fish.IsCanHit)
                    {
                        MusicSoundComponent.Instance.PlaySound("sound_dragon_fly_" + index, 1f);
                    }
                }
            }
        }

        public void XiFangLongDie(EPlayerPosition pos,M2C_FishDie info)
        {
            // Ends the idle sound loop started by Run.
            fish.StopCoroutine(coroutine);
            this.pos = pos;
            sumGold = info.SumGold;
            AwardNoticeId = info.AwardNoticeId;
            KillPlayerId = info.PlayerId;
            pb = info.Pb1B1;
            Items = info.Items;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            // Only the local player's firing and cannon events are blocked; the boss block state
            // below is set for any seat.
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                player.SetFireEnable(false);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true);
            }
            player.InfoInGameUser.isBossGameBlockState = true;
            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(true);
            die_Info = MessageHelper.Clone<M_Dragon_Die>(info.Dragon);
            // The fish is stopped before it is registered with the award component and the chain
            // sequence starts.
            fish.Stop();
            Game.Scene.GetComponent<InGameDragonAwardComponent>().SetXiFangLong(this);
            fish.StartCoroutine(PlayChain());
        }

        public IEnumerator PlayChain()
        {
            // Camera and dragon shake for one second before the chain appears.
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);
            fish.Transform.DOShakePosition(1, new Vector3(0, 60, 0), 10, 90, false, true);
            yield return new WaitForSeconds(1f);
            chain_spine_anim.gameObject.SetActive(true);
            // The "01" event in this animation is caught by OnChainStateEvent and starts
            // PlayDragonSpine, so the die sequence begins while the chain is still playing.
            chain_spine_anim.AnimationState.SetAnimation(0, "animation1", false);
            MusicSoundComponent.Instance.PlaySound("sound_dragon_chain", 1f);
            yield return new WaitForSeconds(1.333f);
            // The chain object is hidden 1.333 seconds after it starts, independently of the die
            // sequence it triggered.
            chain_spine_anim.gameObject.SetActive(false);
        }

        /// <summary>
        /// Swaps the swimming fish for the die skeleton. Items are shown from the fish's effect
        /// position only when the list has entries.
        /// </summary>
        void HideFish()
        {
            fish.HideFish();
            if (Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(this.GetParent<Fish>().EffectPos, pos, Items);
            }
            die_spine_anim.gameObject.transform.localPosition = Vector3.zero;
            // Only the z rotation is cleared; the y flip that shows the facing direction is kept.
            fish.Transform.localEulerAngles = new Vector3(fish.Transform.localEulerAngles.x, fish.Transform.localEulerAngles.y, 0f);
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                // On an inverted view, the die skeleton is turned 180 degrees about z so it
                // appears upright to the viewer.
                die_spine_anim.gameObject.transform.localEulerAngles = new Vector3(0f, 0f, 180);
            }
            else
            {
                die_spine_anim.gameObject.transform.localEulerAngles = Vector3.zero;
            }
        }

        /// <summary>
        /// World position of the die skeleton's "bons" child, for callers that need the death
        /// animation's anchor point.
        /// </summary>
        public Vector3 GetSpinePos()
        {
            return die_spine_anim.transform.Find("bons").position;
        }

        public IEnumerator PlayDragonSpine()
        {
            player.CannonShow.GetComponent<DragonChainComponent>().Start(this);
            HideFish();
            die_spine_anim.gameObject.SetActive(true);
            for (int i = 0; i < coin_boom_list.Count; i++)
            {
                coin_boom_list[i].SetActive(true);
            }
            die_spine_anim.AnimationState.SetAnimation(0, "animation4", true);
            MusicSoundComponent.Instance.PlayMusic("bg_xfl_normal");
            yield return new WaitForSeconds(2f);
            // Each normal group takes 0.667 + 0.4 + 1.333 + 1 = 3.4 seconds, plus 1 second more
            // when the extra animation4 pause is drawn.
            for (int i = 0; i < die_Info.NormalFishes.count; i++)
            {
                // NormalIndex and NormalFishes are read at the same i, so NormalIndex needs at
                // least as many entries as NormalFishes.
                CurrentIndex = die_Info.NormalIndex[i];
                CurrentDieFish = die_Info.NormalFishes[i];
                if (i % 2 == 0)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_dragon_fly_1", 1f);
                }
                die_spine_anim.AnimationState.SetAnimation(0, "animation1", false);
                yield return new WaitForSeconds(0.667f);
                DoDragonShake();
                yield return new WaitForSeconds(0.4f);
                // The move happens before animation2 starts, so the "zadi" event it raises reads
                // the new CurrentIndex for the payout and ground break.
                ChangePos(CurrentIndex);
                die_spine_anim.AnimationState.SetAnimation(0, "animation2", false);
                yield return new WaitForSeconds(1.333f);
                die_spine_anim.AnimationState.SetAnimation(0, "animation3", false);
                yield return new WaitForSeconds(1f);
                // Randomly inserts a one-second looping pause between slams when the draw from
                // RandomNumber(0, 100) is below 50.
                if (RandomHelper.RandomNumber(0, 100) < 50)
                {
                    die_spine_anim.AnimationState.SetAnimation(0, "animation4", false);
                    yield return new WaitForSeconds(1f);
                }
            }
            // Wild groups lead into the awake stage; otherwise the dragon leaves at once.
            if (die_Info.WildFishes.count > 0)
            {
                MusicSoundComponent.Instance.PlayMusic("bg_xfl_awake");
                fish.StartCoroutine(PlayAwakeSpine());
            }
            else
            {
                fish.StartCoroutine(PlayDragonFlyAway());
            }
        }

        void DoDragonShake()
        {
            fish.Transform.DOShakePosition(0.4f, new Vector3(Random.Range(150, 300), Random.Range(50, 100), 0f), 10, 90f, false, true);
        }

        /// <summary>
        /// Ends the sequence without an awake stage. Unless the killer has left, the chain is
        /// stopped and 0.667 seconds pass before the award fly-away, so the chain stop plays first.
        /// </summary>
        public IEnumerator PlayDragonFlyAway()
        {
            Game.Scene.GetComponent<FishBgComponent>().RePlayMusic();
            if (GetPlayerIsLevel())
            {
                Game.Scene.GetComponent<InGameDragonAwardComponent>().PlayDragonFlyAway(sumGold,true);
            }
            else
            {
                player.CannonShow.GetComponent<DragonChainComponent>().Stop(false);
                yield return new WaitForSeconds(0.667f);
                Game.Scene.GetComponent<InGameDragonAwardComponent>().PlayDragonFlyAway(sumGold, false);
            }
            die_spine_anim.gameObject.SetActive(false);
            // AdjustPos sets the flight rotation and picks the direction; the move is speed based,
            // so 300 is units per second toward x = 1200 or -1200.
            bool fly_right = AdjustPos();
            fish.ShowFish();
            fish.Transform.DOLocalMoveX(fly_right ? 1200 : -1200, 300).SetSpeedBased();
            // The fish is recycled after a fixed 4 seconds, whether or not the move has finished.
            yield return new WaitForSeconds(4);
            fish.RecycleFish();
        }

        /// <summary>
        /// Returns true when the stored player is no longer in the Work state or the seat now holds
        /// an account other than KillPlayerId. Callers then skip the chain stop and target
        /// movement.
        /// </summary>
        public bool GetPlayerIsLevel()
        {
            if (player.PlayerState != EPlayerState.Work)
            {
                return true;
            }
            if (Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.PlayerData.AccountID != KillPlayerId)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 根据方向调整位置
        /// </summary>
        /// <returns></returns>
        bool AdjustPos()
        {
            // The exact y of 0 marks the unflipped facing. Not inverted: (0,0,-90), fly right.
            // Inverted: y 180 with the sprite flipped, fly left. For a flipped fish the results
            // are mirrored: inverted gives (0,0,-90) with a sprite flip and flies right, otherwise
            // y 180 and flies left.
            if (fish.Transform.localEulerAngles.y == 0)
            {
                if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
                {
                    fish.Transform.localEulerAngles = new Vector3(0f, 180f, -90f);
                    fish_obj.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
                    return false;
                }
                else
                {
                    fish.Transform.localEulerAngles = new Vector3(0f, 0f, -90f);
                    return true;
                }
            }
            else
            {
                if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
                {
                    fish.Transform.localEulerAngles = new Vector3(0f, 0f, -90f);
                    fish_obj.transform.localEulerAngles = new Vector3(0f, 180f, 0f);
                    return true;
                }
                else
                {
                    fish.Transform.localEulerAngles = new Vector3(0f, 180f, -90f);
                    return false;
                }
            }
        }

        /// <summary>
        /// Flashes the awake effects, then slams each wild group at the centre position. Each group
        /// takes 2.067 seconds, plus 1 second when the animation8 pause is drawn below 60.
        /// PlayDragonMove follows at the end.
        /// </summary>
        public IEnumerator PlayAwakeSpine()
        {
            Game.Scene.GetComponent<InGameDragonAwardComponent>().PlayEnterAwake();
            MusicSoundComponent.Instance.PlaySound("sound_dragon_awake", 1f);
            Game.Scene.GetComponent<DragonDieEffectComponent>().PlayFire();
            yield return new WaitForSeconds(0.5f);
            die_spine_anim.AnimationState.SetAnimation(0, "animation8", true);
            MusicSoundComponent.Instance.PlaySound("sound_dragon_awake_boom", 1f);
            yield return new WaitForSeconds(2f);
            // Only CurrentDieFish changes per wild group; CurrentIndex is set to 6 by
            // SetAwakePosToCenter.
            for (int i = 0; i < die_Info.WildFishes.count; i++)
            {
                CurrentDieFish = die_Info.WildFishes[i];
                if (i % 2 == 0)
                {
                    MusicSoundComponent.Instance.PlaySound("sound_dragon_fly_1", 1f);
                }
                die_spine_anim.AnimationState.SetAnimation(0, "animation5", false);
                yield return new WaitForSeconds(0.667f);
                DoDragonShake();
                yield return new WaitForSeconds(0.4f);
                SetAwakePosToCenter();
                die_spine_anim.AnimationState.SetAnimation(0, "animation6", false);
                yield return new WaitForSeconds(1f);
                if (RandomHelper.RandomNumber(0, 100) < 60)
                {
                    die_spine_anim.AnimationState.SetAnimation(0, "animation8", false);
                    yield return new WaitForSeconds(1f);
                }
            }
            fish.StartCoroutine(PlayDragonMove());
        }

        public IEnumerator PlayDragonMove()
        {
            // With the killer still present, the dragon moves to the award target in 1 second and
            // plays animation9. It then fades out over 0.5 seconds while PlayOver runs. Otherwise
            // the award closes at once with the flag true and no movement.
            if (!GetPlayerIsLevel())
            {
                Vector3 target = Game.Scene.GetComponent<InGameDragonAwardComponent>().GetTarget(pos,false);
                fish.Transform.DOLocalMove(target, 1f, false).SetEase(Ease.Linear);
                yield return new WaitForSeconds(1f);
                die_spine_anim.AnimationState.SetAnimation(0, "animation9", false);
                yield return new WaitForSeconds(1f);
                // Tweens the skeleton alpha from 1 to 0; ResetFish restores it when the fish is
                // reused.
                DOTween.To(() => { return 1f; }, (float value) => { die_spine_anim.Skeleton.A = value; }, 0, 0.5f);
                PlayOver();
                yield return new WaitForSeconds(0.5f);
                Game.Scene.GetComponent<DragonDieEffectComponent>().StopFire();
            }
            else
            {
                Game.Scene.GetComponent<DragonDieEffectComponent>().StopFire();
                Game.Scene.GetComponent<InGameDragonAwardComponent>().PlayOver(sumGold,true);
                fish.Transform.localScale = Vector3.one;
            }
            fish.RecycleFish();
        }

        /// <summary>
        /// On the first wild group, CurrentIndex is still a normal index, so the facing is flipped
        /// once: any non-zero yaw becomes zero and zero becomes 180. Later groups see 6 and keep
        /// the facing. The x and z rotation is also cleared.
        /// </summary>
        public void SetAwakePosToCenter()
        {
            if (CurrentIndex != 6)
            {
                if (fish.Transform.localEulerAngles.y != 0)
                {
                    fish.Transform.localEulerAngles = Vector3.zero;
                }
                else
                {
                    fish.Transform.localEulerAngles = new Vector3(0f, 180f, 0f);
                }
            }
            CurrentIndex = 6;
            fish.Transform.position = fishPrefabManager.GetDragonHitPos(CurrentIndex);
        }

        /// <summary>
        /// Places the dragon at a hit position. Indexes above 2 face y 0 and others face y 180; for
        /// example, 3 faces right and 1 is flipped. The die skeleton is offset 230 units to one
        /// side, mirrored on an inverted view.
        /// </summary>
        public void ChangePos(int index)
        {
            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                die_spine_anim.gameObject.transform.localPosition = new Vector3(230, 0, 0f);
            }
            else
            {
                die_spine_anim.gameObject.transform.localPosition = new Vector3(-230, 0, 0f);
            }

            fish.Transform.localEulerAngles = index > 2 ? Vector3.zero : new Vector3(0f, 180f, 0f);

            fish.Transform.position = fishPrefabManager.GetDragonHitPos(index);
        }

        public void OnChainStateEvent(TrackEntry track, Spine.Event _event)
        {
            // Both the event name and the animation name must match, so a "01" event from any
            // other chain animation is ignored.
            if (_event.Data.Name == "01" && track.Animation.Name == "animation1")
            {
                fish.StartCoroutine(PlayDragonSpine());
            }
        }

        public void OnDieStateEvent(TrackEntry track, Spine.Event _event)
        {
            // Every "zadi" event plays the ground break, but coins are paid only from animation2
            // at the current normal index or from animation6 at fixed index 6 as awake.
            if (_event.Data.Name == "zadi")
            {
                PlayGroundBreak(track.Animation.Name == "animation6");

                if (track.Animation.Name == "animation2")
                {
                    PlayCoin(CurrentIndex);
                }
                else if (track.Animation.Name == "animation6")
                {
                    PlayCoin(6, true);
                }
            }
        }

        /// <summary>
        /// Closes the award on the normal path: it stops the chain with true, ends the award with
        /// false and restores the scale of the recycled fish.
        /// </summary>
        void PlayOver()
        {
            player.CannonShow.GetComponent<DragonChainComponent>().Stop(true);
            Game.Scene.GetComponent<InGameDragonAwardComponent>().PlayOver(sumGold,false);
            fish.Transform.localScale = Vector3.one;
        }

        void PlayGroundBreak(bool isAwake = false)
        {
            MusicSoundComponent.Instance.PlaySound("sound_dragon_hit", 1f);
            // Uses CurrentIndex, which is the normal group's index during animation2 and 6 during
            // animation6.
            Game.Scene.GetComponent<DragonDieEffectComponent>().Play(CurrentIndex, isAwake);
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Hit, 0.8f);
        }

        void PlayCoin(int index, bool isAwake = false)
        {
            // Pays out the fish of the group being slammed, at the given position, with the notice
            // id, killer id and pb kept from the death message.
            Game.Scene.GetComponent<InGameDragonAwardComponent>().Play(pos, CurrentDieFish.Fishes, isAwake, index, 
                AwardNoticeId, KillPlayerId, pb);
        }

        /// <summary>
        /// 离开房间 无下方文字 无金币 无金额
        /// </summary>
        public void OtherPlayLeave()
        {
            Game.Scene.GetComponent<DragonDieEffectComponent>().StopFire();
            player.CannonShow.GetComponent<DragonChainComponent>().Stop(true);
            // Stops every coroutine on the fish, including any death stage in progress, so no
            // later stage runs after the recycle.
            fish.StopAllCoroutines();
            fish.RecycleFish();
        }
    }
}
