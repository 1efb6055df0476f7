/*
 * Plays a one-shot explosion sprite at a given world position with a random size, then hands
 * itself back to the scene's boss-effect pool when the animation ends; Reset parks it off-screen
 * at unit scale for the next use.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{

    public class Item_FirePhoenixBoomComponent : Component
    {
        private Transform trans;
        private tk2dSpriteAnimator boom_Animator;
        private InGameHw_BossEffectPoolComponent poolComponent;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            trans = GameObject.transform;

            boom_Animator = trans.Find("boom").GetComponent<tk2dSpriteAnimator>();

            poolComponent = Game.Scene.GetComponent<InGameHw_BossEffectPoolComponent>();

            // The clip finishing is what returns the object to the pool, so no timer is needed.
            boom_Animator.AnimationCompleted = (obj, clip) => {
                Recycle();
            };

            boom_Animator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI+3;
        }

        public void Play(Vector3 pos)
        {
            trans.position = pos;
            // The float overload of Random.Range picks any scale from 1.1 up to 2.5, so successive
            // explosions differ in size.
            trans.localScale = Vector3.one * (Random.Range(1.1f, 2.5f));
            boom_Animator.PlayFromFrame(0);
        }

        void Recycle()
        {
            poolComponent.Recycle(this);
        }

        public void Reset()
        {
            trans.localPosition = Vector3.one * 6000;
            trans.localScale = Vector3.one;
        }
    }
}
