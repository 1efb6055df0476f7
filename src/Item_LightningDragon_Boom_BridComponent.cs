/*
 * Pooled explosion sprite used by the lightning dragon show. Awake wraps an existing GameObject,
 * draws it at BossUI + 6 and makes the end of any animation return the item to the shared pool.
 */
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [HideInHierarchy]
    public class Item_LightningDragon_Boom_BridComponent : Component
    {
        private Transform trans;
        private tk2dSpriteAnimator spriteAnimator;
        private FishDieBoomEffectComponent poolComponent;

        public void Awake(GameObject gameObject)
        {
            GameObject = gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;

            this.trans = GameObject.transform;
            this.poolComponent = Game.Scene.GetComponent<FishDieBoomEffectComponent>();
            this.spriteAnimator = this.trans.GetComponent<tk2dSpriteAnimator>();
            this.spriteAnimator.transform.GetComponent<tk2dSprite>().SortingOrder = FishSortOrder.BossUI + 6;
            this.spriteAnimator.AnimationCompleted = delegate (tk2dSpriteAnimator obj, tk2dSpriteAnimationClip clip)
            {
                this.Recycle();
                return;
            };
        }

        /// <summary>
        /// Shows the item at pos at 1.8 times its size and restarts its animation from the first
        /// frame.
        /// </summary>
        public void Play(Vector3 pos)
        {
            GameObject.SetActive(true);
            this.spriteAnimator.transform.localScale = Vector3.one * 1.8f;
            this.spriteAnimator.transform.localPosition = pos;
            this.spriteAnimator.PlayFromFrame(0);
        }

        public void Recycle()
        {
            poolComponent.Recycle(this);
        }

        /// <summary>
        /// Parks the item 6000 units away at normal scale and hides it until the next Play.
        /// </summary>
        public void Reset()
        {
            trans.localPosition = Vector3.one * 6000;
            trans.localScale = Vector3.one;
            GameObject.SetActive(false);
        }
    }
}
