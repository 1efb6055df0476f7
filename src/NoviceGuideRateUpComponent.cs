/*
 * Plays the rate-up effect on a cannon during the novice guide. Awake binds to the rate_up child
 * of the parent CannonShow, and Play restarts the Spine animation. A coroutine hides the effect
 * two seconds later. The component must sit under a CannonShow, since Awake reads that parent's
 * Transform and Player.
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    //新手引导的汇率提升组件
    [HideInHierarchy]
    public class NoviceGuideRateUpComponent : Component
    {
        private Transform trans;

        private GameObject rate;
        private UILabel rate_Label;
        private Spine.Unity.SkeletonAnimation spine_anim;

        private CoroutineManager coroutineManager;
        private Player player;

        public void Awake()
        {
            GameObject = GetParent<CannonShow>().Transform.Find("rate_up").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            rate = trans.Find("bg").gameObject;
            rate_Label = trans.Find("bg/Label").GetComponent<UILabel>();

            spine_anim = trans.Find("spine_anim").GetComponent<Spine.Unity.SkeletonAnimation>();

            player = GetParent<CannonShow>().Player;
            // The sorting order is forced so the Spine mesh draws on the cannon UI's bottom layer.
            spine_anim.transform.GetComponent<MeshRenderer>().sortingOrder = FishSortOrder.CannonUI_Bottom;
        }

        private void Hide()
        {
            rate.SetActive(false);
            spine_anim.gameObject.SetActive(false);
        }

        public void Play()
        {
            // Reinitialises the skeleton so each Play starts the one-shot animation from its first
            // frame.
            spine_anim.Initialize(true);
            spine_anim.gameObject.SetActive(true);
            spine_anim.AnimationState.SetAnimation(0, "animation", false);
            coroutineManager.StartCoroutine(DelayHide());
        }

        private IEnumerator DelayHide()
        {
            // Hides both the rate background and the animation.
            yield return new WaitForSeconds(2);
            Hide();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            // Stops the pending hide before base disposal, so it cannot run against a disposed
            // component.
            coroutineManager.StopAllCoroutines();
            base.Dispose();
        }
    }
}
