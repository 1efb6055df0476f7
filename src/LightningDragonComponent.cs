/*
 * Moves a spine-animated dragon fish along a configured path and plays its death sequence. `Awake`
 * adds the lock and spine components. It binds child objects to bones by name and subscribes to
 * the fish's reset and spine-run events. `SpineRun` loads the path, picks the starting point from
 * a negative swim delay, and starts `StartRun`, which turns the fish to the next point every 15
 * seconds. `LightningDragonDie` stops that coroutine and plays the shake, pulse and coin bursts.
 * It then passes the reward to `InGameLightningDragon_BridComponent` or the boss wheel, shows
 * items, and recycles the fish.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;
using UnityEngine.PlayerLoop;
using Component = ETModel.Component;

namespace ETHotfix
{
    [ObjectSystem]
    public class LightningDragonComponentAwakeSystem: AwakeSystem<LightningDragonFishComponent>
    {
        public override void Awake(LightningDragonFishComponent self)
        {
            self.Awake();
        }
    }
    public class LightningDragonFishComponent : Component
    {
        public EPlayerPosition pos;
        Fish fish;
        Player player;
        M2C_FishDie info;
        BaseSpineFishComponent SpineFishComponent;
        FishDragonLineConfig lineConfig;
        /// <summary>
        /// `CurrentIndex` indexes `lineConfig.Points`. `CurrentDelayTime` holds the seconds already
        /// spent in that 15-second segment.
        /// </summary>
        int CurrentIndex;
        float CurrentDelayTime;
        /// <summary>
        /// Kept so `LightningDragonDie` can stop the path coroutine.
        /// </summary>
        Coroutine run;
        List<GameObject> coin_boom_list;
        IList<M_Good_Item> Items;
        private GameObject center;
        public void Awake()
        {
            fish = GetParent<Fish>();
            // `MultiLockFishComponent` looks up `lock_top`, `lock_mid` and `lock_bottom`;
            // `SetBones` then binds those same objects to bones.
            fish.AddComponent<MultiLockFishComponent>();
            SpineFishComponent = fish.AddComponent<BaseSpineFishComponent>();
            SetBones();
            // The world position of `hit_bone9` is where dropped items are shown on death.
            center = fish.Transform.Find("hit_bone9").gameObject;
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;

            fish._SpineRun -= SpineRun;
            fish._SpineRun += SpineRun;
            
            fish.Transform.Find("fish_spine").GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.Fish;
        }

        void ResetFish()
        {
            CurrentIndex = 0;
            CurrentDelayTime = 0;
            SpineFishComponent?.InitSpine();
            // Hides the coin burst effects that `Play` turned on. `coin_boom_list` is built in
            // `SetBones`, which must have run first.
            for (int i = 0; i < coin_boom_list.Count; i++)
            {
                coin_boom_list[i].SetActive(false);
            }
        }

        void SetBones()
        {
            fish.Transform.Find("lock_top").GetComponent<Spine.Unity.BoneFollower>().SetBone("bone4");
            fish.Transform.Find("lock_mid").GetComponent<Spine.Unity.BoneFollower>().SetBone("bone9");
            fish.Transform.Find("lock_bottom").GetComponent<Spine.Unity.BoneFollower>().SetBone("bone17");
            coin_boom_list = new List<GameObject>();
            // Child names map to bones by removing a prefix. For example, `hit_bone9` follows
            // `bone9`. The `collider_lock_` check comes first, then `hit_`, then `effect_`. Only
            // `effect_` children are collected as coin burst effects.
            for (int i = 0; i < fish.Transform.childCount; i++)
            {
                if (fish.Transform.GetChild(i).name.Contains("collider_lock_"))
                {
                    string bone = fish.Transform.GetChild(i).name.Replace("collider_lock_", "");
                    fish.Transform.GetChild(i).GetComponent<Spine.Unity.BoneFollower>().SetBone(bone);
                }
                else if(fish.Transform.GetChild(i).name.Contains("hit_"))
                {
                    string bone = fish.Transform.GetChild(i).name.Replace("hit_", "");
                    fish.Transform.GetChild(i).GetComponent<Spine.Unity.BoneFollower>().SetBone(bone);
                }
                else if(fish.Transform.GetChild(i).name.Contains("effect_"))
                {
                    coin_boom_list.Add(fish.Transform.GetChild(i).gameObject);
                    string bone = fish.Transform.GetChild(i).name.Replace("effect_", "");
                    fish.Transform.GetChild(i).GetComponent<Spine.Unity.BoneFollower>().SetBone(bone);
                }
            }
        }

        void SpineRun()
        {
            lineConfig = (FishDragonLineConfig)Game.Scene.GetComponent<GameConfigComponent>().Get(typeof(FishDragonLineConfig), fish.FishInfo.FishSwim.PathInfo.PathId);
            // A negative delay counts as time already spent on the path. For -40, the index is
            // (int)(40/15) = 2 and the delay is 40 - 30 = 10, so the fish starts 10 seconds into
            // segment 2. Delays of -60 or lower recycle the fish at once.
            if (fish.FishInfo.FishSwim.FishDelayTime < 0)
            {
                if (fish.FishInfo.FishSwim.FishDelayTime > -60)
                {
                    CurrentIndex = (int)(fish.FishInfo.FishSwim.FishDelayTime * -1 / 15);
                    CurrentDelayTime = fish.FishInfo.FishSwim.FishDelayTime * -1 - (CurrentIndex * 15);

                }
                else
                {
                    fish.RecycleFish();
                    return;
                }
            }
            SpineFishComponent.SetInitPosition(new Vector3(0, 0, fish.FishInfo.FishBase.depth * 300));
            SpineFishComponent.SetAngle(lineConfig.Points[CurrentIndex]);
            SpineFishComponent.Play("swim", false, CurrentDelayTime, 0.80f);
            fish.EnableCollider(true);
            // The coroutine is stored in `run` so the death handler can stop it.
            run = fish.StartCoroutine(StartRun());
        }

        IEnumerator StartRun()
        {
            // Each pass waits out the rest of the current segment, then turns to the next point
            // and restarts the swim animation. Only the first wait is shortened, because
            // `CurrentDelayTime` is then zeroed. The frame between `InitSpine` and `Play` gives
            // the reset one update before the animation restarts.
            for (int i = CurrentIndex + 1; i < lineConfig.Points.Length; i++)
            {
                yield return new WaitForSeconds(15f - CurrentDelayTime);
                CurrentDelayTime = 0;
                SpineFishComponent.SetAngle(lineConfig.Points[i]);
                SpineFishComponent.InitSpine();
                yield return null;
                SpineFishComponent.Play("swim", false, CurrentDelayTime, 0.80f);
            }
            // After the last point, the fish swims one more full segment and is then recycled.
            yield return new WaitForSeconds(15f - CurrentDelayTime);
            fish.RecycleFish();
        }

        public void LightningDragonDie(EPlayerPosition pos, M2C_FishDie info)
        {
            this.pos = pos;
            this.info = info;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            this.Items = info.Items;
            fish.Stop();
            fish.StopCoroutine(run);
            SpineFishComponent.Pause();
            fish.StartCoroutine(Play());
        }

        IEnumerator PlayScale()
        {
            // Alternates the scale between 1 and 0.985 every 0.0333 s for 22 cycles, about 1.47 s
            // in all.
            for (int i = 0; i < 22; i++)
            {
                fish.Transform.localScale = Vector3.one;
                yield return new WaitForSeconds(0.0333f);
                fish.Transform.localScale = Vector3.one * 0.985f;
                yield return new WaitForSeconds(0.0333f);
            }
        }

        IEnumerator Play()
        {
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.Boss_Die, 0.8f);
            MusicSoundComponent.Instance.PlaySound("sound_dragon_die", 1f);
            fish.StartCoroutine(PlayScale());
            yield return new WaitForSeconds(1f);
            MusicSoundComponent.Instance.PlaySound("sound_boss_boom");
            for (int i = 0; i < coin_boom_list.Count; i++)
            {
                coin_boom_list[i].SetActive(true);
            }
            yield return new WaitForSeconds(0.5f);
            // Set 1.5 s after the pulse starts, about when `PlayScale` ends, so the hidden fish is
            // left at full scale.
            fish.Transform.localScale = Vector3.one;
            SpineFishComponent.HideFish();
            // A non-empty `Dragon.NormalIndex` sends the reward to the dragon component. Otherwise
            // the boss wheel shows `SumGold`.
            if (info.Dragon.NormalIndex.count > 0)
            {
                Game.Scene.GetComponent<InGameLightningDragon_BridComponent>().StartPlay(pos, info);
            }
            else
            {
                player.GetComponent<FishAwardComponent>().PlayBossZhuanPan(info.SumGold, EDie_FishType.Lightning_Dragon, info.AwardNoticeId, info.PlayerId);
            }
            if (Items.Count > 0)
            {
                // The item start point is the center bone's world position, converted by
                // `TransformPosForPool`.
                Game.Scene.GetComponent<ShowGoodsItemsComponent>().Play(GetParent<Fish>().TransformPosForPool(center.transform.position), pos, Items);
            }
           
            yield return new WaitForSeconds(1f);
            fish.RecycleFish();
        }
    }
}
