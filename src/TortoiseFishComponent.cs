/*
 * Drives a tortoise boss that is added as a component to a Fish. Awake caches the rotate sprite,
 * the spine skeleton and the Boom object, and subscribes ResetFish and SpineRun to the fish's
 * events. On SpineRun the tortoise either starts swimming at once, for a late start, or flies from
 * the second path point to the first, plays an entrance animation with a camera shake, and then
 * runs. Spine events during the swim set the move speed and trigger shakes. TortoiseDie stores the
 * kill data and runs a coroutine that shakes, pulses and explodes the fish, shows dropped items,
 * hands out the reward and recycles the fish.
 */
using DG.Tweening;
using ETModel;
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Lets the framework call self.Awake when the component is added to a Fish.
    /// </summary>
    [ObjectSystem]
    public class TortoiseFishComponentAwakeSystem : AwakeSystem<TortoiseFishComponent>
    {
        public override void Awake(TortoiseFishComponent self)
        {
            self.Awake();
        }
    }

    public class TortoiseFishComponent : Component
    {
        public EPlayerPosition pos;
        public long sumGold;

        private Fish fish;
        private long AwardNoticeId;
        private GameObject fish_Rotate;
        public long KillPlayerId;
        private Player player;
        private InfoFishSwim fishSwim;
        private BaseSpineFishComponent SpineFishComponent;
        private Spine.Unity.SkeletonAnimation fish_spine;

        private GameObject Boom;

        private int pb = 0;

        private System.Collections.Generic.IList<M_Good_Item> Items = null;

        public void Awake()
        {
            fish = GetParent<Fish>();
            fish_Rotate = fish.Transform.Find("fish_rotate").gameObject;
            fish_spine = fish.Transform.Find("fish_spine").GetComponent<Spine.Unity.SkeletonAnimation>();

            Boom = fish.Transform.Find("Boom").gameObject;
            
            fish.AddComponent<MultiLockFishComponent>();

            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();
            // Removing each handler before adding it keeps a single subscription if Awake runs
            // again on a reused fish.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;

            fish_Rotate.SetActive(false);
            
            fish_Rotate.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            fish_spine.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFish_High;
        }
        
        //重置鱼
        private void ResetFish()
        {
            try
            {
                fishSwim = null;
                // Undoes the 0.985 pulse from PlayScale, so a recycled fish starts at full size.
                fish.Transform.localScale = Vector3.one;
                SpineFishComponent.Reset();
                SpineFishComponent.InitSpine();
                fish_Rotate.SetActive(false);
                Boom.SetActive(false);
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private void SpineRun()
        {
            try
            {
                // Remove-then-add again guards against stacking the spine event handler each time
                // the fish runs.
                fish_spine.AnimationState.Event -= OnFishSpineStateEvent;
                fish_spine.AnimationState.Event += OnFishSpineStateEvent;


                fishSwim = fish.FishInfo.FishSwim;

                // A FishDelayTime below -1 means the entrance is already under way. Adding 3.758
                // s, the 1.8 s fly plus the 1.958 s entrance, skips that entrance. For example, -2
                // becomes 1.758 and is clamped to 0, while -5 becomes -1.242 and is kept.
                if (fishSwim.FishDelayTime < -1)
                {
                    fishSwim.FishDelayTime += 3.758f;
                    if (fishSwim.FishDelayTime>0)
                    {
                        fishSwim.FishDelayTime = 0;
                    }
                    SpineFishComponent.Play("swim", true);
                    StartRun();
                }
                else
                {
                    // The flight starts from the second path point. Fly then moves the fish to the
                    // first point over 1.8 seconds.
                    fish.Transform.localPosition = fishSwim.PathInfo.Path.ElementAt(1);
                    fish_Rotate.SetActive(true);
                    Fly();
                }
            }
            catch (Exception e)
            {
                Log.Error(e);
            }
        }

        private void Fly()
        {
            if (fishSwim != null)
            {
                MusicSoundComponent.Instance.PlaySound("sound_tortoise_rotate", 1f);
                fish.Transform.DOLocalMove(fishSwim.PathInfo.Path.ElementAt(0), 1.8f).SetEase(Ease.Linear);
                fish.StartCoroutine(StartSpineAnim());
            }
        }

        private IEnumerator StartSpineAnim()
        {
            // Matches the 1.8 s DOLocalMove in Fly, so the rotate sprite is swapped for the spine
            // only once the fish has landed.
            yield return new WaitForSeconds(1.8f);
            fish_Rotate.SetActive(false);
            SpineFishComponent.SetAngle(GetAngle());
            SpineFishComponent.Play("chuxian", false);

            fish.StartCoroutine(PlayShake());

            // The chuxian entrance runs 1.958 s before swim loops and movement begins.
            yield return new WaitForSeconds(1.958f);
            SpineFishComponent.Play("swim", true);
            StartRun();
        }

        private IEnumerator PlayShake()
        {
            yield return new WaitForSeconds(0.2f);
            MusicSoundComponent.Instance.PlaySound("sound_fireLionOrTortoise_drop", 1f);
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Move, 0.8f);
        }

        private float GetAngle()
        {
            // Uses the direction from the first path point to the second, flattened to the xy
            // plane.
            Vector3 vector3 = fishSwim.PathInfo.Path.ElementAt(1) - fishSwim.PathInfo.Path.ElementAt(0);

            vector3.z = 0;
            // Vector3.Angle is unsigned (0 to 180), so the sign is set from x. For example, (1,0)
            // gives 90 and then -90, while (-1,0) stays 90.
            float angle = Vector3.Angle(vector3, Vector3.up);
            if (vector3.x>0)
            {
                angle *= -1;
            }
            return angle;
        }

        private void StartRun()
        {
            // Movement starts at speed 0. The speed_1 and speed_0 spine events then pace the walk.
            fish.GetComponent<FishMoveCompoent>().Speed(0);
            fish.EnableCollider(true);

            fish.StartRun();
        }

        public void TortoiseDie(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            this.sumGold = info.SumGold;
            this.AwardNoticeId = info.AwardNoticeId;
            this.KillPlayerId = info.PlayerId;
            this.pb = info.Pb1B1;
            this.Items = info.Items;

            // Caches the player found at the seat when the fish dies. GetPlayerIsLevel later
            // compares it with a fresh lookup.
            this.player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            fish.Stop();
            SpineFishComponent.Pause();
            // Passes the coroutine a clone of the message rather than the received instance.
            fish.StartCoroutine(Play(MessageHelper.Clone<M2C_FishDie>(info)));
        }

        private IEnumerator PlayScale()
        {
            // 46 cycles of two 0.0333 s waits pulse the fish for about 3.06 s, which covers the 1
            // s and 2 s waits in Play before HideFish.
            for (int i = 0; i < 46; i++)
            {
                fish.Transform.localScale = Vector3.one;
                yield return new WaitForSeconds(0.0333f);
                fish.Transform.localScale = Vector3.one * 0.985f;
                yield return new WaitForSeconds(0.0333f);
            }
        }
        

        /// <summary>
        /// Timeline: a shake and pulse at 0 s, Boom and a second shake at 1 s, the fish hidden and
        /// items shown at 3 s, the reward at 4.5 s, then recycling.
        /// </summary>
        private IEnumerator Play(M2C_FishDie info)
        {
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);

            fish.StartCoroutine(PlayScale());

            yield return new WaitForSeconds(1f);

            Boom.SetActive(true);
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);
            yield return new WaitForSeconds(2f);
            SpineFishComponent.HideFish();
            

            if (Items.Count > 0)
            {
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().TransformPosForPool(Boom.transform.position), pos, Items);
            }
            yield return new WaitForSeconds(1.5f);

            // The reward only plays if the killer is still working at that seat.
            if (!GetPlayerIsLevel())
            {
                // With wild fishes in the message, InGameTortoiseComponent plays the reward.
                // Otherwise the seat's FishAwardComponent plays the boss wheel as
                // Tortoise_NoAwake.
                if (info.Dragon.WildFishes.count > 0)
                {
                    Game.Scene.GetComponent<InGameTortoiseComponent>().StartPlay(sumGold, pos, AwardNoticeId, KillPlayerId, MessageHelper.Clone<M2C_FishDie>(info), pb);
                }
                else
                {
                    Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).GetComponent<FishAwardComponent>().PlayBossZhuanPan(sumGold, EDie_FishType.Tortoise_NoAwake, AwardNoticeId, KillPlayerId, false);
                }
            }
            // Recycling happens whether or not a reward was played.
            fish.RecycleFish();
        }

        public bool GetPlayerIsLevel()
        {
            // Returns true when the cached player is not in the Work state, or when the account
            // now at pos differs from KillPlayerId.
            if (player.PlayerState != EPlayerState.Work)
            {
                return true;
            }
            if (Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos).InfoInGameUser.PlayerData.AccountID != this.KillPlayerId)
            {
                return true;
            }
            return false;
        }

        public void OnFishSpineStateEvent(Spine.TrackEntry track, Spine.Event _event)
        {
            try
            {
                // Only events from the swim track matter. While the fish cannot be hit, speed is
                // held at 1 and the spine events are ignored.
                if (track.Animation.Name == "swim")
                {
                    if (fish.IsCanHit)
                    {
                        if (_event.Data.Name == "event_shake")
                        {
                            MusicSoundComponent.Instance.PlaySound("sound_fireLionOrTortoise_drop", 1f);
                            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Move, 0.8f);
                        }
                        else if (_event.Data.Name == "speed_1")
                        {
                            // speed_1 and speed_0 alternate the fish between 2.82 and a halt,
                            // giving the stop-and-go walk.
                            fish.GetComponent<FishMoveCompoent>().Speed(2.82f);
                        }
                        else if (_event.Data.Name == "speed_0")
                        {
                            fish.GetComponent<FishMoveCompoent>().Speed(0);
                        }
                    }
                    else
                    {
                        fish.GetComponent<FishMoveCompoent>().Speed(1);
                    }
                }
            }catch(Exception e)
            {
                Log.Error(e);
            }
        }
    }
}
