/*
 * Pooled death effect placed at a given position: a coin burst for the bigBrid type, or a Spine
 * animation for other types. Play activates the object and runs Show. Show displays the matching
 * child, waits for the effect to finish and hands the effect back to FishDieBoomEffectComponent.
 * That component calls Reset, which hides the effect and parks it again for the next Play.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using Spine.Unity;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class FishDieBoomEffectSystem : AwakeSystem<FishDieBoomEffect, GameObject>
    {
        public override void Awake(FishDieBoomEffect self,GameObject a)
        {
            self.Awake(a);
        }
    }

    [HideInHierarchy]
    public class FishDieBoomEffect : Entity
    {
        SkeletonAnimation spine_Anim;
        GameObject coin_Boom;
        /// <summary>
        /// True from Show until Reset, so Reset only hides and parks an effect that was played.
        /// </summary>
        bool isActive;
        Transform trans;
        FishDieBoomEffectComponent EffectComponent;

        CoroutineManager coroutineManager;
        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            spine_Anim = trans.Find("spine_anim").gameObject.GetComponent<SkeletonAnimation>();
            EffectComponent = Game.Scene.GetComponent<FishDieBoomEffectComponent>();
            coin_Boom = trans.Find("Effect_godbom").gameObject;
            coroutineManager = GameObject.AddComponent<CoroutineManager>();
            // Idle effects sit at local position (6000, 6000, 6000).
            trans.localPosition = Vector3.one * 6000;
            coin_Boom.SetActive(false);
            spine_Anim.gameObject.SetActive(false);
        }
        public void Play(Vector3 from, EDieBoomEffectType type)
        {
            GameObject.SetActive(true);
            coroutineManager.StartCoroutine(Show(from,type));
        }
        IEnumerator Show(Vector3 from, EDieBoomEffectType type)
        {
            isActive = true;
            if(type == EDieBoomEffectType.bigBrid)
            {
                trans.localPosition = from;
                coin_Boom.SetActive(true);
                spine_Anim.gameObject.SetActive(false);
                yield return new WaitForSeconds(3f);
            }
            else
            {
                spine_Anim.gameObject.SetActive(true);
                coin_Boom.SetActive(false);
                spine_Anim.Initialize(true);
                // The clip name comes from the enum value plus one, so a type with value 1 plays
                // "animation2". The clip is set before the move, and the position is applied one
                // frame later.
                Spine.TrackEntry anim = spine_Anim.AnimationState.SetAnimation(0, "animation" + ((int)type + 1), false);
                yield return null;
                trans.localPosition = from;
                // The hold time is the clip's own length from the track entry, so each type waits
                // as long as its animation runs.
                var t = anim.AnimationEnd - anim.AnimationStart;
                yield return new WaitForSeconds(t);
            }

            Recycle();

        }
        /// <summary>
        /// Rotation is reset on every call. The spine child isn't hidden here because Show sets
        /// both children's visibility itself.
        /// </summary>
        public void Reset()
        {
            trans.localEulerAngles = Vector3.zero;
            if (isActive)
            {
                GameObject.SetActive(false);
                coin_Boom.SetActive(false);
                coroutineManager.StopAllCoroutines();
                trans.localPosition = Vector3.one * 6000;
                isActive = false;
            }
        }

		public void Recycle()
		{
			this.EffectComponent.Recycle(this);
		}


        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            coroutineManager.StopAllCoroutines();
        }
    }
}
