/*
 * Plays one of two one-shot Spine effects for the bull fish on a prefab built in Awake. Play shows
 * the chosen skeleton, restarts its animation and schedules a coroutine that hides it after a
 * fixed time. TweenHide hides only the skeleton and leaves the root active until Stop runs.
 */
using System.Collections;
using Spine.Unity;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// Lets the framework call Awake when the component is created.
    /// </summary>
    [ObjectSystem]
    public class InGameBullEffectComponentAwakeSystem : AwakeSystem<InGameBullEffectComponent>
    {
        public override void Awake(InGameBullEffectComponent self)
        {
            self.Awake();
        }
    }

    public class InGameBullEffectComponent : Component
    {
        private Transform spine_1_obj;
        private SkeletonAnimation spine_1;
        private SkeletonAnimation spine_2;
        private CoroutineManager coroutineManager;
        /// <summary>
        /// Instantiates the prefab from the first prize bundle holding it and links it back to this
        /// component. It then finds both skeletons and draws them one order above the fish
        /// background. The root starts hidden until Play.
        /// </summary>
        public void Awake()
        {
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i],
                    "InGameBullEffectComponent", out UnityEngine.Object obj))
                {
                    GameObject = (GameObject) UnityEngine.Object.Instantiate(obj);
                    break;
                }
            }

            GameObject.AddComponent<ComponentView>().Component = this;

            coroutineManager = GameObject.AddComponent<CoroutineManager>();

            spine_1_obj = GameObject.transform.Find("spine_1_obj");
            spine_1 = GameObject.transform.Find("spine_1_obj/spine_1").GetComponent<SkeletonAnimation>();
            spine_2 = GameObject.transform.Find("spine_2").GetComponent<SkeletonAnimation>();
            spine_1.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.FishBg + 1;
            spine_2.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.FishBg + 1;
            GameObject.SetActive(false);
        }

        /// <summary>
        /// Hides the given object after time seconds; Play passes each effect's display time.
        /// </summary>
        private IEnumerator TweenHide(float time, GameObject gameObject)
        {
            yield return new WaitForSeconds(time);
            gameObject.SetActive(false);
        }

        /// <summary>
        /// Forward plays the smaller effect at pos, scaled 1.3×, for 0.867 s. Any other value plays
        /// the full effect at the origin, scaled 1.5×, for 1.6333 s. Only one of the two is visible
        /// at a time.
        /// </summary>
        public void Play(E_Bull_EffectPos type, Vector3 pos)
        {
            GameObject.SetActive(true);
            if (type == E_Bull_EffectPos.Forward)
            {
                spine_2.gameObject.SetActive(false);
                spine_1.gameObject.SetActive(true);
                // Reinitializing before SetAnimation restarts the skeleton from its setup pose on
                // each play.
                spine_1.Initialize(true);
                spine_1.AnimationState.SetAnimation(0, "animation2", false);
                spine_1_obj.position = pos;
                spine_1.transform.localScale = Vector3.one * 1.3f;

                coroutineManager.StartCoroutine(TweenHide(0.867f, spine_1.gameObject));
            }
            else
            {
                spine_1.gameObject.SetActive(false);
                spine_2.gameObject.SetActive(true);
                spine_2.Initialize(true);
                spine_2.AnimationState.SetAnimation(0, "animation", false);
                spine_2.transform.position = Vector3.zero;
                spine_2.transform.localScale = Vector3.one * 1.5f;

                coroutineManager.StartCoroutine(TweenHide(1.6333f, spine_2.gameObject));
            }
        }

        /// <summary>
        /// Hides both skeletons and the root at once; hide coroutines already scheduled still run.
        /// </summary>
        public void Stop()
        {
            spine_1.gameObject.SetActive(false);
            spine_2.gameObject.SetActive(false);
            GameObject.SetActive(false);
        }
    }
}
