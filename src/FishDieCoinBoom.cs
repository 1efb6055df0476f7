/*
 * A pooled coin-burst effect. Awake binds the GameObject, a coroutine runner and the
 * FishDieBoomEffectComponent pool owner, and hides the object. Play moves and shows it, then gives
 * it back through Recycle after 2 seconds. Reset hides it and parks it at 6000 on each local axis.
 */
using System.Collections;
using ETModel;
using UnityEngine;

namespace ETHotfix {
    public class FishDieCoinBoom : Entity {
        /// <summary>
        /// 协程
        /// </summary>
        private CoroutineManager coroutineManager;

        private FishDieBoomEffectComponent EffectComponent;


        public void Awake(GameObject gameObject) {
            this.GameObject = gameObject;
            this.GameObject.AddComponent<ComponentView>().Component = this;
            this.coroutineManager = this.GameObject.AddComponent<CoroutineManager>();
            this.EffectComponent = Game.Scene.GetComponent<FishDieBoomEffectComponent>();
            this.GameObject.SetActive(false);
        }


        public void Play(Vector3 pos) {
            GameObject.transform.position = pos;
            GameObject.SetActive(true);
            // Recycling is timed here, so every Play returns the effect to the pool after 2
            // seconds unless it is disposed first.
            this.coroutineManager.StartCoroutine(DelayRecycle());
        }

        private IEnumerator DelayRecycle() {
            yield return new WaitForSeconds(2f);
            EffectComponent.Recycle(this);
        }

        public void Reset() {
            GameObject.SetActive(false);
            GameObject.transform.localPosition = Vector3.one * 6000;
        }

        public override void Dispose() {
            if (IsDisposed) {
                return;
            }
            base.Dispose();
            // Stops a pending DelayRecycle, so a disposed effect is not handed back to the pool.
            this.coroutineManager.StopAllCoroutines();
        }
    }
}
