/*
 * Runs a Spine boss fish's swim and death, with an Awake system that forwards to the component's
 * Awake. Awake ties the lock, collider, hit and coin-burst children to skeleton bones and
 * subscribes ResetFish and SpineRun to the fish's events. SpineRun turns a negative server delay
 * into a start offset, and StartRun positions the skeleton, plays the swim at 0.8 speed and
 * recycles the fish when its 15-second lifetime runs out. FireDragonDie halts everything, and Play
 * runs the pulse, coin bursts, camera shake and hide, then passes the kill to the in-game
 * lightning dragon sequence.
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
    /// Forwards the framework's awake callback to the component's own Awake.
    /// </summary>
    [ObjectSystem]
    public class Hw_LightningDragonFishComponentAwakeSystem : AwakeSystem<Hw_LightningDragonFishComponent>
    {
        public override void Awake(Hw_LightningDragonFishComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 雷电龙
    /// </summary>
    public class Hw_LightningDragonFishComponent : Component
    {

        /// <summary>
        /// Seat of the killing player, handed to the lightning dragon sequence.
        /// </summary>
        public EPlayerPosition pos;

        private Fish fish;

        private M2C_FishDie info;

        private BaseSpineFishComponent SpineFishComponent;

        /// <summary>
        /// Offset in seconds into the swim animation; StartRun subtracts it from the 15-second
        /// lifetime.
        /// </summary>
        private float CurrentDelayTime;

        private SkeletonAnimation fish_spine;

        private Transform boom_pos;

        public void Awake()
        {
            fish = this.GetParent<Fish>();
            fish.AddComponent<MultiLockFishComponent>();
            boom_pos = fish.Transform.Find("boom_coin");
            fish_spine = fish.Transform.Find("fish_spine").GetComponent<SkeletonAnimation>();
            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();
            SetBones();

            // Unsubscribing before subscribing keeps a single handler if Awake runs again.
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;
            // The swim sort order is SpineFish_High + 6; FireDragonDie changes it and ResetFish
            // restores this value.
            fish_spine.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFish_High + 6;
        }

        private void SetBones()
        {
            fish.Transform.Find("lock_top").GetComponent<BoneFollower>().SetBone("bone4");
            fish.Transform.Find("lock_mid").GetComponent<BoneFollower>().SetBone("bone9");
            fish.Transform.Find("lock_bottom").GetComponent<BoneFollower>().SetBone("bone17");
            // Bone names follow the prefix, e.g. hit_bone5 follows bone5; the collider_lock_ check
            // runs first.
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
            CurrentDelayTime = 0;
            // Restores the skeleton's tint to white before the fish is reused.
            fish_spine.skeleton.SetColor(Color.white);
            SpineFishComponent?.InitSpine();
            fish_spine.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFish_High + 6;
        }

        private void SpineRun()
        {
            // Any negative delay means a late entry: -6 starts 6 s into the swim and leaves 9 s.
            // At -15 or lower the lifetime has passed, so the fish is recycled immediately. Zero
            // or positive delays start from the beginning.
            if (fish.FishInfo.FishSwim.FishDelayTime < 0)
            {
                if (fish.FishInfo.FishSwim.FishDelayTime > -15)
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
                CurrentDelayTime = 0;
            }

            fish.StartCoroutine(StartRun());
        }

        private IEnumerator StartRun()
        {
            // The coroutine runs synchronously up to its first yield, so this setup takes effect
            // as soon as SpineRun starts it.
            SpineFishComponent.SetInitPosition(new Vector3(0, 0, fish.FishInfo.FishBase.depth * 300));
            SpineFishComponent.SetAngle(fish.FishInfo.FishSwim.PathInfo.PathId * 30);
            SpineFishComponent.InitSpine();
            SpineFishComponent.Play("swim", false, CurrentDelayTime, 0.8f);

            fish.EnableCollider(true);

            // For example, an offset of 6 waits 9 s. FireDragonDie stops this wait so a dying fish
            // is not recycled early.
            yield return new WaitForSeconds(15f - CurrentDelayTime);
            fish.RecycleFish();
        }

        private IEnumerator PlayScale()
        {
            // About 1.47 s of pulsing, which fits inside Play's first 1.5 s wait.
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

            // Switches to the death sort layer for the explosion sequence; ResetFish restores the
            // swim order.
            this.fish_spine.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.SpineFishDie + 5;

            fish.Stop();
            // Cancels the pending recycle in StartRun before the death sequence starts.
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
            // Puts back full scale in case the pulse stopped on a shrunk frame.
            fish.Transform.localScale = Vector3.one;
            yield return new WaitForSeconds(0.5f);
            SpineFishComponent.HideFish();
            yield return new WaitForSeconds(0.5f);

            // The lock position is passed along, so the dragon sequence starts from where the fish
            // was targeted.
            Game.Scene.GetComponent<InGameLightningDragonComponent>().StartPlay(pos, info, fish.LockPosition);
            fish.RecycleFish();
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
