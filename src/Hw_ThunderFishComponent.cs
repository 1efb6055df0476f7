/*
 * Gives a thunder fish a changing swim pace and hands its death to the in-game thunder effect.
 * Awake subscribes ResetFish and Run to the fish's events. Run starts _Run only for delays above
 * -1, and _Run speeds the fish up, slows it, then speeds it up again, matching the animation frame
 * rate at each step. FishDie stops the fish and pauses its animator; Play then starts the thunder
 * effect after 0.1 s and recycles the fish a second later.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{

    [ObjectSystem]
    public class ThunderFishComponentAwakeSystem : AwakeSystem<ThunderFishComponent>
    {
        public override void Awake(ThunderFishComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 电击鱼
    /// </summary>
    public class ThunderFishComponent : Component
    {
        private EPlayerPosition pos;

        public BaseFishComponent_Hw baseComponent;

        public Player player;

        public Fish fish;

        public void Awake()
        {
            fish = GetParent<Fish>();
            baseComponent = fish.AddComponent<BaseFishComponent_Hw>();
            fish._ResetFish -= ResetFish;
            fish._ResetFish += ResetFish;
            fish._Run -= Run;
            fish._Run += Run;
        }

        public void Run()
        {
            // A delay of -1 or less gets no pace changes, so the fish keeps its default speed.
            if (fish.FishInfo.FishSwim.FishDelayTime > -1)
            {
                fish.StartCoroutine(_Run());
            }
        }

        public IEnumerator _Run()
        {
            float time = fish.FishInfo.FishSwim.PathInfo.Duration;
            fish.Speed(2.2f);
            baseComponent.SetAnimatorClipFps(37.5f);
            // For a 20 s path, the fish is fast for 3 s, slow for 14 s, then fast for the
            // remaining 3 s; 37.5 fps goes with speed 2.2 and 20 fps with 0.5.
            yield return new WaitForSeconds(time * 0.15f);
            fish.Speed(0.5f);
            baseComponent.SetAnimatorClipFps(20);
            yield return new WaitForSeconds(time * 0.7f);
            fish.Speed(2.2f);
            baseComponent.SetAnimatorClipFps(37.5f);
        }

        public void ResetFish()
        {
            // Cancels any unfinished _Run so a reused fish does not inherit the old pace changes.
            fish.StopAllCoroutines();
        }
        public void FishDie(EPlayerPosition pos, M2C_FishDie info, List<SpecialFishInfo> fishes)
        {
            fish.Stop();
            this.pos = pos;
            baseComponent.PauseAnimator();
            fish.StartCoroutine(Play(info, fishes));
        }

        private IEnumerator Play(M2C_FishDie info, List<SpecialFishInfo> fishes)
        {
            yield return new WaitForSeconds(0.1f);
            baseComponent.PauseAnimator();
            baseComponent.HideShadow();
            baseComponent.Rotate();
            // The effect gets the fish's position and the listed fishes, and the fish is recycled
            // a second later.
            Game.Scene.GetComponent<InGameThunderComponent>().Play(info, pos, fish.Transform.position, fishes);
            yield return new WaitForSeconds(1f);
            fish.RecycleFish();
        }
    }
}
