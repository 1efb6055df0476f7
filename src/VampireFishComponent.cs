/*
 * Drives a vampire boss fish whose swim animation tier follows its odds. Awake caches the child
 * objects and hooks the fish's reset, spine-run and odds events. SpineRun reads the starting odds,
 * picks a tier and starts swimming, and ChangeOdds can then switch tiers mid-swim with a
 * transition effect. A repeating coroutine wobbles the odds label while the fish can be hit, and
 * animation events play voice sounds. FishDie freezes the fish and blocks input, then PlayDieAnim
 * shakes, explodes and hides it, flies the reward to a player still in the seat, and recycles it.
 */
using Spine.Unity;
using DG.Tweening;
using UnityEngine;
using System;
using ETModel;
using System.Collections;

namespace ETHotfix
{
    public class VampireFishComponent : Component
    {
        public EPlayerPosition pos;

        private Fish fish;
        private SkeletonAnimation fish_spine;
        private SkeletonAnimation fish_spine_1;
        private Player player;

        private BaseSpineFishComponent SpineFishComponent;
        private Transform boom_pos;
        private E_VampireState State;
        private int rate;
        private Transform Rotation_Trans;
        private UILabel rate_Label;

        /// <summary>
        /// False until SpineRun has loaded the starting odds; ChangeOdds ignores every update while
        /// it is false.
        /// </summary>
        private bool isInitOdds;
        private M2C_FishDie info;

        private MeshRenderer fish_spine_MeshRender;
        private MeshRenderer fish_spine_1_MeshRender;
        private UIPanel RatePanel;

        private Tweener tweener_1;

        /// <summary>
        /// Voice number last played for L2/L3 events, from 1 to 6, or 0 after a reset when none has
        /// played yet.
        /// </summary>
        private int LastIndex;
        /// <summary>
        /// Counts "bones" events during L1_SWIM; only odd counts may play the coffin sound.
        /// </summary>
        private int L1_Index;

        public void Awake()
        {
            fish = GetParent<Fish>();
            boom_pos = fish.Transform.Find("boom_coin");
            fish_spine = GetParent<Fish>().Transform.Find("fish_spine").GetComponent<SkeletonAnimation>();
            fish_spine_1 = GetParent<Fish>().Transform.Find("fish_spine_1").GetComponent<SkeletonAnimation>();

            fish_spine_MeshRender = fish_spine.gameObject.GetComponent<MeshRenderer>();
            fish_spine_1_MeshRender = fish_spine_1.gameObject.GetComponent<MeshRenderer>();
            RatePanel = fish.Transform.Find("Rate").GetComponent<UIPanel>();

            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();

            Rotation_Trans = fish.Transform.Find("Rate/Rotation");
            rate_Label = Rotation_Trans.Find("Label").GetComponent<UILabel>();

            fish.AddComponent<MultiLockFishComponent>().SetFollowCenter();
            // Removing each handler before adding it keeps at most one subscription per event,
            // even if this runs again.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;

            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;

            fish._Odd -= ChangeOdds;
            fish._Odd += ChangeOdds;

            fish_spine.Initialize(true);
            fish_spine_1.gameObject.SetActive(false);

            // Both skeletons share one sorting order and the rate panel sits one above them, so
            // the odds label draws over the fish.
            fish_spine_MeshRender.sortingOrder = fish_spine_1_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 3;
            RatePanel.sortingOrder = FishSortOrder.SpineFish_High + 4;
            isInitOdds = false;

            // Rotates the whole fish 180 degrees about z when the player component asks for an
            // inverted view, and clears any rotation otherwise.
            if(Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                fish.Transform.localEulerAngles = Vector3.forward * 180;
            }
            else
            {
                fish.Transform.localEulerAngles = Vector3.zero;
            }
        }

        /// <summary>
        /// Restores the setup from Awake, so a recycled fish starts with a visible label, full
        /// opacity, a hidden overlay skeleton and the normal sort layer. Odds must be loaded again
        /// by SpineRun before ChangeOdds acts.
        /// </summary>
        private void ResetFish()
        {
            L1_Index = 0;
            LastIndex =0;

            Rotation_Trans.gameObject.SetActive(true);
            fish.Transform.localScale = Vector3.one;
            fish_spine.skeleton.A = 1;

            SpineFishComponent.Reset();
            fish_spine_1.gameObject.SetActive(false);

            isInitOdds = false;

            fish_spine_MeshRender.sortingOrder = fish_spine_1_MeshRender.sortingOrder = FishSortOrder.SpineFish_High + 3;
            RatePanel.sortingOrder = FishSortOrder.SpineFish_High + 4;

            if (Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert)
            {
                fish.Transform.localEulerAngles = Vector3.forward * 180;
            }
            else
            {
                fish.Transform.localEulerAngles = Vector3.zero;
            }
        }

        private void SpineRun()
        {
            // The odds come from the fish info, are shown as for example "x350", and set the tier
            // before StartRun plays it.
            rate = fish.FishInfo.Odds;
            rate_Label.text = "x" + rate.ToString();
            isInitOdds = true;

            State = GetCurrentStateByOdds();
            StartRun();
        }

        private void ChangeOdds(int odds)
        {
            // Skips repeated values and any update that arrives before SpineRun.
            if (rate == odds || !isInitOdds) return;

            rate = odds;
            rate_Label.text = "x" + rate.ToString();

            // The label always updates, but the transition only plays when the odds cross a tier
            // threshold; in a Vip room, 320 to 380 stays L2_SWIM and nothing plays.
            if (State == GetCurrentStateByOdds()) return;

            State = GetCurrentStateByOdds();
            fish.StartCoroutine(ChangeFishAnimation());
        }

        private void StartRun()
        {
            // The tier enum's name is used as the Spine animation name, which plays looped.
            SpineFishComponent.Play(State.ToString(), true,0,1);

            // Unsubscribing first stops the handler from running twice per event after repeated
            // runs.
            fish_spine.AnimationState.Event -= new Spine.AnimationState.TrackEntryEventDelegate(OnDieStateEvent);
            fish_spine.AnimationState.Event += new Spine.AnimationState.TrackEntryEventDelegate(OnDieStateEvent);
            fish.StartCoroutine(PlayRotation());

            fish.EnableCollider(true);
            fish.StartRun();
        }

        /// <summary>
        /// Shows the overlay skeleton playing the one-shot tx effect, and after 0.6 seconds swaps
        /// the main skeleton to the new tier's looped animation. FishDie's StopAllCoroutines ends
        /// it if the fish dies mid-transition.
        /// </summary>
        public IEnumerator ChangeFishAnimation()
        {
            MusicSoundComponent.Instance.PlaySound("sound_vp_lv_up", 1f);
            fish_spine_1.gameObject.SetActive(true);
            fish_spine_1.Initialize(true);
            fish_spine_1.AnimationState.SetAnimation(0, E_VampireState.tx.ToString(), false);
            yield return new WaitForSeconds(0.6f);

            fish_spine.AnimationState.SetAnimation(0, State.ToString(), true);
        }

        /// <summary>
        /// Loops until the fish's coroutines are stopped. Every 6.5 seconds, if the fish can be
        /// hit, it tilts the odds label to -5 degrees, back to 0, to +5 and back to 0, each step
        /// taking 0.1 seconds. Only the latest tween is kept in tweener_1 for FishDie to kill.
        /// </summary>
        private IEnumerator PlayRotation()
        {
            while(true)
            {
                yield return new WaitForSeconds(6.5f);
                if (fish.IsCanHit == false) continue;

                // 左晃
                tweener_1 = Rotation_Trans.DOLocalRotate(Vector3.back * 5, 0.1f).SetEase(Ease.Linear);

                yield return new WaitForSeconds(0.1f);
                tweener_1 = Rotation_Trans.DOLocalRotate(Vector3.zero, 0.1f).SetEase(Ease.Linear);

                // 右晃
                yield return new WaitForSeconds(0.1f);         
                tweener_1 = Rotation_Trans.DOLocalRotate(Vector3.forward * 5, 0.1f).SetEase(Ease.Linear);

                yield return new WaitForSeconds(0.1f);
                tweener_1 = Rotation_Trans.DOLocalRotate(Vector3.zero, 0.1f).SetEase(Ease.Linear);  
            }
        }


        /// <summary>
        /// Stops the wobble and any tier transition, and stores the killer's seat and die message
        /// for PlayDieAnim. For the local player it disables firing and blocks in-game events while
        /// the death plays.
        /// </summary>
        public void FishDie(EPlayerPosition pos, M2C_FishDie info)
        {
            MusicSoundComponent.Instance.PlaySound("sound_vp_dead", 1f);

            tweener_1?.Kill();
            fish.StopAllCoroutines();
            fish_spine.skeleton.SetColor(Color.white);

            this.info = info;

            this.pos = pos;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            if (!player.InfoInGameUser.IsOtherPlayer)
            {
                player.SetFireEnable(false);
                Game.Scene.GetComponent<InGameCannonComponent>().SetBlockIngameEvent(true);
            }
            player.InfoInGameUser.isBossGameBlockState = true;
            Game.Scene.GetComponent<InGameCannonComponent>().GetInGameCannon(pos).GetComponent<CannonShow>().SetFireEffect(true);

            fish.Stop();
            SpineFishComponent.Pause();

            fish.StartCoroutine(PlayDieAnim());
        }

        /// <summary>
        /// Timeline: raise to the die sort layer, hide the label after 0.1 s, shake for 1.5 s,
        /// explode with a camera shake, hide the fish 0.5 s later, then after another 0.5 s award
        /// and recycle, 2.6 s in all.
        /// </summary>
        private IEnumerator PlayDieAnim()
        {
            fish_spine_MeshRender.sortingOrder = fish_spine_1_MeshRender.sortingOrder = FishSortOrder.SpineFishDie + 3;
            RatePanel.sortingOrder = FishSortOrder.SpineFishDie + 4;


            yield return new WaitForSeconds(0.1f);
            Rotation_Trans.gameObject.SetActive(false);

            fish.Transform.DOShakePosition(1.5f,new Vector3(15,0,0),18,5,false,false);
           
            yield return new WaitForSeconds(1.5f);
            PlayBoom();


            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);


            yield return new WaitForSeconds(0.5f);
            SpineFishComponent.HideFish();
            yield return new WaitForSeconds(0.5f);

            // The reward only flies if the seat still holds the working player who made the kill.
            // The local player uses the scene's vampire component, and other players take one from
            // the effect pool. The fish is recycled either way.
            if (GetPlayerIsLevel() == false)
            {
                MusicSoundComponent.Instance.PlaySound("sound_vp_winpoints_shut", 1f);
                MusicSoundComponent.Instance.PlayMusic("bg_vp_fight");
                if (!player.InfoInGameUser.IsOtherPlayer)
                {
                    Game.Scene.GetComponent<InGameVampireComponent>().FlyRate(info, fish.Transform.position, rate, pos);
                }
                else
                {
                    Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>().GetVampire().FlyRate(info, fish.Transform.position, rate, pos);
                }
            }

            fish.RecycleFish();
        }

        /// <summary>
        /// Returns true when the seat's player is no longer working, or when the account now in
        /// that seat is not the one in the die message.
        /// </summary>
        public bool GetPlayerIsLevel()
        {
            if (player.PlayerState != EPlayerState.Work)
                return true;

            if (Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.PlayerData.AccountID != info.PlayerId)
                return true;

            return false;
        }

        private void PlayBoom()
        {
            // Plays one coin explosion for each child of boom_coin, at that child's world
            // position.
            for (int i = 0; i < boom_pos.childCount; i++)
            {
                Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(boom_pos.GetChild(i).position);
            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom", 1f);
        }

        /// <summary>
        /// Maps odds to a tier with thresholds that depend on the room. Rate 550 gives L2_SWIM in a
        /// Rich room (500 to 699) but L3_SWIM in a Vip or Normal room. Room types not listed fall
        /// back to L1_SWIM.
        /// </summary>
        private E_VampireState GetCurrentStateByOdds()
        {
            if(RoomHelper.CurrentRoomType == ERoomType.Rich)
            {
                if(rate >= 700)
                {
                    return E_VampireState.L3_SWIM;
                }
                if(rate >= 500)
                {
                    return E_VampireState.L2_SWIM;
                }
                return E_VampireState.L1_SWIM;
            }

            if (RoomHelper.CurrentRoomType == ERoomType.Vip)
            {
                if (rate >= 400)
                {
                    return E_VampireState.L3_SWIM;
                }
                if (rate >= 300)
                {
                    return E_VampireState.L2_SWIM;
                }
                return E_VampireState.L1_SWIM;
            }

            if (RoomHelper.CurrentRoomType == ERoomType.Normal || RoomHelper.CurrentRoomType == ERoomType.None)
            {
                if (rate >= 300)
                {
                    return E_VampireState.L3_SWIM;
                }
                if (rate >= 200)
                {
                    return E_VampireState.L2_SWIM;
                }
                return E_VampireState.L1_SWIM;
            }

            return E_VampireState.L1_SWIM;
        }

        /// <summary>
        /// Handles Spine events from the main skeleton while it swims, chosen by the name of the
        /// playing animation.
        /// </summary>
        public void OnDieStateEvent(Spine.TrackEntry track, Spine.Event _event)
        {
            if (track.Animation.Name == "L1_SWIM")
            {
                if (_event.Data.Name == "bones")
                {
                    L1_Index++;
                    // As L1_Index counts up, only the 1st, 3rd, 5th and later odd "bones" events
                    // qualify. Each then has a one-in-two chance, because the integer Range
                    // excludes its upper bound 2.
                    if (L1_Index % 2 != 0)
                    {
                        int index = UnityEngine.Random.Range(0, 2);
                        if (index > 0)
                        {
                            MusicSoundComponent.Instance.PlaySound("sound_vp_coffin", 1f);
                        }
                    }
                }
            }

            else if (track.Animation.Name == "L2_SWIM" || track.Animation.Name == "L3_SWIM")
            {
                // Picks a voice from 1 to 6. A repeat of the last one is moved to the next number,
                // wrapping 6 to 1, so one clip never plays twice in a row; for example, last 6 and
                // a roll of 6 gives 1.
                int index = UnityEngine.Random.Range(1, 7);
                if (index != LastIndex)
                {
                    LastIndex = index;
                }
                else
                {               
                    LastIndex = LastIndex+1 > 6 ? 1 : LastIndex +1;
                }
                MusicSoundComponent.Instance.PlaySound("sound_vp_voice_0" + LastIndex.ToString(), 1f);
            }
        }
    }
}
