/*
 * Handles the death of a whirlwind fish that sweeps other fish into a prize wheel. On death it
 * plays a coin burst, a sound and a camera shake, hides its wind, and opens the wheel for the
 * killer's seat. It then pulls each listed fish toward the wheel, with delayed score and coin
 * effects. After 6.1 seconds the wheel's score is added, 3.8 seconds later the fish is recycled,
 * and ResetFish shows the wind again.
 */
using System.Collections.Generic;
using ETModel;
using System.Collections;
using UnityEngine;
using System;

namespace ETHotfix
{
    /// <summary>
    /// Lets the framework call the component's Awake when it is created.
    /// </summary>
    [ObjectSystem]
    public class WhirlWindFishComponentAwakeSystem : AwakeSystem<WhirlWindFishComponent>
    {
        public override void Awake(WhirlWindFishComponent self)
        {
            self.Awake();
        }
    }

    public class WhirlWindFishComponent : Component
    {
        private EPlayerPosition pos;

        public BaseFishComponent_Hw baseComponent;
        public Player player;
        public Fish fish;

        private GameObject wind;
        private Hw_ZhuanPanItem ZhuanPanItem;

        private Transform boom_pos;

        public void Awake()
        {
            fish = GetParent<Fish>();
            baseComponent = fish.AddComponent<BaseFishComponent_Hw>();
            wind = fish.Transform.Find("wind").gameObject;
            wind.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            boom_pos = fish.Transform.Find("boom_coin");

            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
        }

        public void ResetFish()
        {
            wind.gameObject.SetActive(true);
        }

        public void FishDie(EPlayerPosition pos,M2C_FishDie info,List<SpecialFishInfo> fishes)
        {
            Game.Scene.GetComponent<FishDieBoomEffectComponent>().GetCoinBoom().Play(boom_pos.position);
            MusicSoundComponent.Instance.PlaySound("sound_hw_bigfish_die", 1f);
            Game.Scene.GetComponent<FishShakeCameraComponent>().PlayShake(E_ShakeCamera_Type.WindFish, 0.8f);

            this.pos = pos;
            player = Game.Scene.GetComponent<PlayerComponent>().GetPlayerByPos(pos);
            wind.gameObject.SetActive(false);

            // The wheel item is kept so AddScore can add the total later; AddScore skips it if it
            // is null.
            this.ZhuanPanItem = player.GetComponent<FishAwardComponent>().PlaySpecialZhuanPan_Hw(info.SumGold, EDie_FishType_Hw.WindFish,info.AwardNoticeId,info.PlayerId, info.Pb1B1);

            player.GetComponent<FishAwardComponent>().PlayWindFish(info.PlayerId);
            Play(fishes);

            fish.StartCoroutine(AddScore());
        }

        private void Play(List<SpecialFishInfo> fishes)
        {
            foreach (SpecialFishInfo info in fishes)
            {
                // Fish without info are skipped. The whirlwind fish itself may be in the list and
                // is flagged through isWindFish.
                if (info.fish.FishInfo != null)
                {
                    bool isWindFish = info.fish.FishInfo.FishInstanceID == fish.FishInfo.FishInstanceID;
                    info.fish.Stop();
                    info.fish.SetCommonBulletHitState(false);
                    // Each score coroutine runs on the whirlwind fish. That fish is recycled at
                    // 9.9 seconds, after the 3.8 seconds these coroutines need.
                    fish.StartCoroutine(CreateScore(info));

                    (info.fish.BaseFishComponent as BaseFishComponent_Hw).DieByWindFish(GetRandomPos(), isWindFish);
                }
            }
        }

        private Vector3 GetRandomPos()
        {
            // Converts the wheel's world position for this seat into the local space of the fish's
            // parent, then shifts x and y by a whole number from -120 to 119.
            Vector3 pos = fish.Transform.parent.InverseTransformPoint(Game.Scene.GetComponent<FishPrefabManagerComponent>().GetWindZhuanPanPos(this.pos));
            return new Vector3(pos.x + UnityEngine.Random.Range(-120, 120), pos.y + UnityEngine.Random.Range(-120, 120), pos.z);
        }

        private IEnumerator AddScore()
        {
            yield return new WaitForSeconds(6.1f);
            if (this.ZhuanPanItem != null)
            {
                this.ZhuanPanItem.AddScoreForLightningFish();
            }               

            yield return new WaitForSeconds(3.8f);

            fish.RecycleFish();
        }

        /// <summary>
        /// At 2.6 seconds a score number appears at the caught fish's current position; 1.2 seconds
        /// later coins fly from there for this seat.
        /// </summary>
        private IEnumerator CreateScore(SpecialFishInfo info)
        {
            yield return new WaitForSeconds(2.6f);
            Game.Scene.GetComponent<ScoreComponent>().GetScore(FishHelper.GetScoreType(pos)).Play_Hw(info.fish.Transform.position, info.gold, EFishScoreType.Normal);
            yield return new WaitForSeconds(1.2f);
            player.GetComponent<ShowCoinAndScoreComponent>().PlaySpecialFish_Hw(FishHelper.GetCoinType(pos), info.fish.Transform.position,pos);
        }
    }
}
