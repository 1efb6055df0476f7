/*
 * Drives a Spine-animated boss fish through its swim and its death. Awake ties the lock, collider,
 * hit and coin-burst children to skeleton bones and subscribes ResetFish and SpineRun to the
 * fish's events. SpineRun turns the server's delay into a start offset, plays the swim animation
 * and lets StartRun recycle the fish when the 12-second lifetime runs out; CurrentDelayTime is
 * shared so the wait shrinks by the skipped time. FireDragonDie halts movement and coroutines,
 * then Play runs a timed sequence of pulsing, coin bursts, camera shake and hiding, and passes the
 * kill either to the in-game fire dragon sequence or to the big award wheel.
 */
using DG.Tweening;
using ETModel;
using Spine.Unity;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// 火龙鱼
    /// </summary>
    public class Hw_FireDragonFishComponent : Component
    {
        /// <summary>
        /// Seat of the player who made the kill; set by FireDragonDie and passed on to the dragon
        /// sequence or the award wheel.
        /// </summary>
        public EPlayerPosition pos;

        private Fish fish;

        private Player player;

        private M2C_FishDie info;

        private BaseSpineFishComponent SpineFishComponent;

        /// <summary>
        /// Seconds already elapsed on the swim when it starts; StartRun subtracts it from the
        /// 12-second lifetime.
        /// </summary>
        private float CurrentDelayTime;

        private SkeletonAnimation fish_spine;

        /// <summary>
        /// Parent of the coin-burst anchors: each child named effect_&lt;bone&gt; follows that bone
        /// and marks a point where PlayBoom fires a burst.
        /// </summary>
        private Transform boom_pos;

        public void Awake()
        {
            fish = this.GetParent<Fish>();
            fish.AddComponent<MultiLockFishComponent>();
            boom_pos = fish.Transform.Find("boom_coin");
            fish_spine = fish.Transform.Find("fish_spine").GetComponent<SkeletonAnimation>();
            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();
            SetBones();

            // Unsubscribing first means a repeated Awake leaves one handler, not two.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;
            fish_spine.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFish_High + 5;
        }

        private void SetBones()
        {
            fish.Transform.Find("lock_top").GetComponent<BoneFollower>().SetBone("bone4");
            fish.Transform.Find("lock_mid").GetComponent<BoneFollower>().SetBone("bone9");
            fish.Transform.Find("lock_bottom").GetComponent<BoneFollower>().SetBone("bone18");
            // Child names carry their bone after a prefix, e.g. collider_lock_bone12 follows
            // bone12 and hit_bone5 follows bone5; children with neither prefix are left alone.
            for (int i = 0; i < fish.Transform.childCount; i++)
            {
                if (fish.Transform.GetChild(i).name.Contains("collider_lock_"))
                {
                    string boneName = fish.Transform.GetChild(i).name.Replace("collider_lock_", "");
                    fish.Transform.GetChild(i).GetComponent<BoneFollower>().SetBone(boneName);

                }
                else if (fish.Transform.GetChild(i).name.Contains("hit_"))
                {
                    string boneName = fish.Transform.GetChild(i).name.Replace("hit_", "");
                    fish.Transform.GetChild(i).GetComponent<BoneFollower>().SetBone(boneName);
                }
            }

            for (int i = 0; i < boom_pos.childCount; i++)
            {
                string boneName = boom_pos.GetChild(i).name.Replace("effect_", "");
                boom_pos.GetChild(i).GetComponent<BoneFollower>().SetBone(boneName);
            }
        }

        private void ResetFish()
        {
            // Clears the offset and restores the sort order that FireDragonDie changes, so a
            // reused fish starts fresh.
            CurrentDelayTime = 0;
            SpineFishComponent?.InitSpine();
            fish_spine.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFish_High + 5;
        }

        private void SpineRun()
        {
            #region 特殊处理
            // Delays between -12 and -1, both exclusive, mean a late entry: -5 starts the swim 5 s
            // in and leaves 7 s before recycling. At -12 or below the whole swim has passed, so
            // the fish is recycled at once. Delays of -1 or more are used unchanged.
            if (fish.FishInfo.FishSwim.FishDelayTime < -1)
            {
                if (fish.FishInfo.FishSwim.FishDelayTime > -12)
                {
                    CurrentDelayTime = fish.FishInfo.FishSwim.FishDelayTime * -1;
                }
                else
                {
                    fish.RecycleFish();
                    return;
                }

            }
            else
            {
                CurrentDelayTime = fish.FishInfo.FishSwim.FishDelayTime;
            }
            #endregion

            // Depth is spread along z at 300 units per step, and the angle is the path id times
            // 30, e.g. path 3 gives 90.
            SpineFishComponent.SetInitPosition(new Vector3(0, 0, fish.FishInfo.FishBase.depth * 300));
            SpineFishComponent.SetAngle(fish.FishInfo.FishSwim.PathInfo.PathId * 30);
            SpineFishComponent.Play("swim", false, CurrentDelayTime, 1f);
            fish.EnableCollider(true);
            fish.StartCoroutine(StartRun());
        }


        private IEnumerator StartRun()
        {
            // FireDragonDie stops this coroutine, so a fish that was killed is not recycled in the
            // middle of its death sequence.
            yield return new WaitForSeconds(12f - CurrentDelayTime);
            fish.RecycleFish();
        }

        private IEnumerator PlayScale()
        {
            // 22 cycles of about 67 ms pulse the fish for roughly 1.47 s, ending just before
            // Play's 1.5 s wait runs out.
            for (int i = 0; i < 22; i++)
            {
                fish.Transform.localScale = Vector3.one;
                yield return new WaitForSeconds(0.0333f);
                fish.Transform.localScale = Vector3.one * 0.985f;
                yield return new WaitForSeconds(0.0333f);
            }
        }

        public void FireDragonDie(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            this.info = info;

            // Moves the fish to the death sort layer for the explosion sequence; ResetFish puts it
            // back.
            this.fish_spine.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFishDie + 5;

            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);

            fish.Stop();
            // Cancels StartRun's pending recycle; Play is started after this call, so the stop
            // does not affect it.
            fish.StopAllCoroutines();

            SpineFishComponent.Pause();

            fish.StartCoroutine(Play());
        }

        private IEnumerator Play()
        {
            MusicSoundComponent.Instance.PlaySound("sound_dragon_die", 1f);
            fish.StartCoroutine(PlayScale());
            yield return new WaitForSeconds(1.5f);
            PlayBoom();

            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);
            // Restores full scale in case the pulse ended on a shrunk frame.
            fish.Transform.localScale = Vector3.one;
            yield return new WaitForSeconds(0.5f);
            SpineFishComponent.HideFish();
            yield return new WaitForSeconds(0.5f);

            // When wild fishes are reported, the fire dragon sequence takes over from the lock
            // position. Otherwise the total gold goes straight to the big award wheel.
            if (info.Dragon.WildFishes.count > 0)
            {
                Game.Scene.GetComponent<InGameFireDragonComponent>().StartPlay(pos, info, fish.LockPosition);
                fish.RecycleFish();
            }
            else
            {
                player.GetComponent<FishAwardComponent>().PlayBigZhuanPan_Hw(info.SumGold, EDie_FishType_Hw.FireDragon, info.AwardNoticeId, info.PlayerId, info.Pb1B1);
                fish.RecycleFish();
            }
        }

        private void PlayBoom()
        {
            for (int i = 0; i < boom_pos.childCount; i++)
            {
                Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(boom_pos.GetChild(i).position);
            }
            MusicSoundComponent.Instance.PlaySound("sound_hw_boss_boom", 1f);
        }

    }
}
