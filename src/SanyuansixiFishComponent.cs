/*
 * A fish made of three or four sprite children, a rotating sprite and a skill particle, whose
 * death hides the sprites and recycles the fish. The AwakeSystem calls Awake, which caches these
 * children, puts them all on the fish sorting order and subscribes ResetFish and PlayDieEffect to
 * the parent Fish's events. On death the particle plays only for a non-zero effectType, rotation
 * stops, the sprites hide, and the fish is recycled 1.5 s later; ResetFish undoes the hiding and
 * the stopped rotation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    /// <summary>
    /// The framework calls this system when the component is added, which is the only path into
    /// Awake.
    /// </summary>
    [ObjectSystem]
    public class SanyuansixiFishComponentAwakeSystem : AwakeSystem<SanyuansixiFishComponent>
    {
        public override void Awake(SanyuansixiFishComponent self)
        {
            self.Awake();
        }
    }
    public class SanyuansixiFishComponent : Component
    {
        private GameObject fish1;
        private GameObject fish2;
        private GameObject fish3;
        private GameObject fish4;
        private TweenRotation tweenRotation;
        private ParticleSystem effect;
        public void Awake()
        {
            fish1 = GetParent<Fish>().Transform.Find("AnimatedSprite").gameObject;
            fish2 = GetParent<Fish>().Transform.Find("AnimatedSprite (1)").gameObject;
            fish3 = GetParent<Fish>().Transform.Find("AnimatedSprite (2)").gameObject;
            // The fourth sprite child may be missing, so fish4 can stay null; every later use of
            // fish4 checks for that.
            fish4 = GetParent<Fish>().Transform.Find("AnimatedSprite (3)")?.gameObject;

            tweenRotation = GetParent<Fish>().Transform.Find("BlackSprite (2)").GetComponent<TweenRotation>();

            effect = GetParent<Fish>().Transform.Find("sysx_skill").GetComponent<ParticleSystem>();
            // Each event gets a remove-then-add, so a repeated Awake never leaves duplicate
            // handlers.
            GetParent<Fish>()._ResetFish -= ResetFish;
            GetParent<Fish>()._ResetFish += ResetFish;

            GetParent<Fish>()._PlayDieEffect -= PlayDieEffect;
            GetParent<Fish>()._PlayDieEffect += PlayDieEffect;

            fish1.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            fish2.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            fish3.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            if(fish4!=null)
            {
                fish4.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            }

            GetParent<Fish>().Transform.Find("BlackSprite (1)").GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
            tweenRotation.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.Fish;
        }

        public void PlayDieEffect()
        {
            // The skill particle plays only for a non-zero effectType, while the die coroutine and
            // the die sound always run.
            if(GetParent<Fish>().FishInfo.FishBase.effectType!=0)
            {
                effect?.Play();
            }
            GetParent<Fish>().StartCoroutine(Die());
            GetParent<Fish>().PlayDieSound();
        }

        /// <summary>
        /// Hides the sprites in the first frame and recycles the fish 1.5 s later.
        /// </summary>
        IEnumerator Die()
        {
            tweenRotation.enabled = false;
            SetActive(false);
            yield return new WaitForSeconds(1.5f);
            GetParent<Fish>().DealyRecycleFish();
        }

        void SetActive(bool isActive)
        {
            fish1?.SetActive(isActive);
            fish2?.SetActive(isActive);
            fish3?.SetActive(isActive);
            if (fish4 != null)
            {
                fish4.SetActive(isActive);
            }
        }

        /// <summary>
        /// Reverses Die by turning rotation back on and showing every sprite again.
        /// </summary>
        public void ResetFish()
        {
            tweenRotation.enabled = true;
            SetActive(true);
        }
    }
}
