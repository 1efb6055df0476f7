/*
 * Shows the "boss coming" banner. Awake instantiates the prefab from the first listed bundle that
 * holds it, sets its layering and keeps it hidden. BossComming writes the rate range for the room
 * type, shows the banner and runs _BossComming, which plays three spine animations over about
 * 2.667 s and then hides it. Spine events named "boss" fade the glow in during the first animation
 * and out during the third.
 */
using System.Collections;
using ETModel;
using Spine;
using Spine.Unity;
using UnityEngine;

namespace ETHotfix {
    [ObjectSystem]
    public class FishJurassicBossCommingComponentAwakeSystem : AwakeSystem<FishJurassicBossCommingComponent> {
        public override void Awake(FishJurassicBossCommingComponent self) {
            self.Awake();
        }
    }

    public class FishJurassicBossCommingComponent : Component {

        /// <summary>
        /// 协程
        /// </summary>
        private CoroutineManager coroutineManager;
        private SkeletonAnimation Spine_Boss;
        /// <summary>
        /// 背景光
        /// </summary>
        private TweenAlpha tweenAlpha;
        /// <summary>
        /// 鱼倍率
        /// </summary>
        private UILabel rate_Label;

        public void Awake() {

            // Stops at the first bundle in FishHelper.FishExclusiveBossCommingBundleName whose
            // asset is found.
            for(int i = 0; i < FishHelper.FishExclusiveBossCommingBundleName.Count; i++) {
                if(ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishExclusiveBossCommingBundleName[i], "ui_fish_boss_comming_jurassic", out UnityEngine.Object o)) {
                    this.GameObject = (GameObject)UnityEngine.Object.Instantiate(o);
                    break;
                }
            }
            this.GameObject.AddComponent<ComponentView>().Component = this;
            GameObject.SetActive(false);
            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            Spine_Boss = GameObject.transform.Find("spine_boss").GetComponent<SkeletonAnimation>();
            tweenAlpha = Spine_Boss.transform.Find("boss_sprite").GetComponent<TweenAlpha>();
            rate_Label = Spine_Boss.transform.Find("Rate/Label").GetComponent<UILabel>();

            // The panel, the skeleton (+1) and the rate panel (+2) are stacked in that order, so
            // the label draws above the boss.
            GameObject.transform.GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossComming;
            Spine_Boss.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.BossComming + 1;
            Spine_Boss.transform.Find("Rate").GetComponent<UIPanel>().sortingOrder = FishSortOrder.BossComming + 2;
            Spine_Boss.Initialize(false);
        }

        /// <summary>
        /// BOSS来袭
        /// </summary>
        public void BossComming() {

            Spine_Boss.gameObject.SetActive(false);
            tweenAlpha.gameObject.SetActive(false);
            // The default is 300–2000, Vip rooms use 500–3200 and Rich rooms 500–5000. For
            // example, in a Rich room the label is "X" plus 500 and 5000, each formatted by
            // GoldHelper.ToCommasNumber.
            int minRate = 300;
            int maxRate = 2000;
            switch(RoomHelper.CurrentRoomType) {
                case ERoomType.Vip: {
                        minRate = 500;
                        maxRate = 3200;
                        break;
                    }
                case ERoomType.Rich: {
                        minRate = 500;
                        maxRate = 5000;
                        break;
                    }
                default:break;
            }
            rate_Label.text = "X" + GoldHelper.ToCommasNumber(minRate) + "-" + GoldHelper.ToCommasNumber(maxRate);

            GameObject.SetActive(true);
            Spine_Boss.Initialize(true);

            Spine_Boss.AnimationState.Event += OnSpineState;
            coroutineManager.StartCoroutine(_BossComming());

        }

        private IEnumerator _BossComming() {
            Spine_Boss.gameObject.SetActive(true);
            MusicSoundComponent.Instance.PlaySound("sound_boss_coming", 1f);
            Spine_Boss.state.SetAnimation(0, "animation1", false);
            rate_Label.gameObject.SetActive(true);
            yield return new WaitForSeconds(1);
            Spine_Boss.state.SetAnimation(0, "animation2", false);
            yield return new WaitForSeconds(1);
            Spine_Boss.state.SetAnimation(0, "animation3", false);
            // Waits 0.667 s for the third animation, then hides the whole banner.
            yield return new WaitForSeconds(0.667f);
            GameObject.SetActive(false);
        }
        private void OnSpineState(TrackEntry track, Spine.Event _event) {
            // The glow restarts from the beginning on animation1. On animation3 it plays in
            // reverse and the rate label hides.
            if(_event.Data.Name == "boss") {// 第一段动画中全屏发光效果
                if(track.Animation.Name == "animation1") {
                    tweenAlpha.gameObject.SetActive(true);
                    tweenAlpha.ResetToBeginning();
                    tweenAlpha.PlayForward();
                } else if(track.Animation.Name == "animation3") {
                    tweenAlpha.PlayReverse();
                    rate_Label.gameObject.SetActive(false);
                }
            }
        }
    }
}
