/*
 * Keeps a FIFO pool of Fire_Lion_Effect instances: GetEffect hands out a cached one or builds a
 * new one, and RecycleEffect resets an effect and queues it again. New instances come from the
 * first effect bundle that holds the fire_lion_effect asset. They are parented under
 * InGameFireLionComponent.fire_Pool, so that component must already be on the scene when this one
 * awakes.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class Fire_Lion_EffectComponentAwakeSystem : AwakeSystem<Fire_Lion_EffectComponent>
    {
        public override void Awake(Fire_Lion_EffectComponent self)
        {
            self.Awake();
        }
    }
    public class Fire_Lion_EffectComponent : Component
    {
        private InGameFireLionComponent inGameFireLionComponent;

        readonly Queue<Fire_Lion_Effect> cached_effect_queue = new Queue<Fire_Lion_Effect>();

        public void Awake()
        {
            this.inGameFireLionComponent = Game.Scene.GetComponent<InGameFireLionComponent>();
        }

        public Fire_Lion_Effect GetEffect()
        {
            // When the pool is empty, one instance is created, queued and dequeued at once, so the
            // caller gets that fresh instance.
            if (this.cached_effect_queue.Count > 0)
                return this.cached_effect_queue.Dequeue();
            else
                this.cached_effect_queue.Enqueue(CreateEffect());
            return this.cached_effect_queue.Dequeue();
        }

        private Fire_Lion_Effect CreateEffect()
        {
            // Bundles are tried in list order and the first one that holds the asset wins; if none
            // does, null is returned.
            for (var i = 0; i < FishHelper.EffectBundleName.Count; ++i)
            {
                if (!Game.Scene.GetComponent<ResourcesComponent>()
                .TryGetAsset(FishHelper.EffectBundleName[i], "fire_lion_effect", out UnityEngine.Object obj))
                    continue;
                GameObject gameObject = GameObject.Instantiate(obj, Vector3.one * 6000f, Quaternion.Euler(Vector3.zero), inGameFireLionComponent.fire_Pool) as GameObject;
                gameObject.transform.localScale = Vector3.one;
                return ComponentFactory.Create<Fire_Lion_Effect, GameObject>(gameObject);
            }
            return null;
        }

        public void RecycleEffect(Fire_Lion_Effect effect)
        {
            effect.ResetScore();

            this.cached_effect_queue.Enqueue(effect);            
        }

        public override void Dispose()
        {
            if (IsDisposed)
                return;
            base.Dispose();

            // Only effects sitting idle in the queue are disposed here; effects handed out and not
            // yet recycled are not tracked.
            foreach (var item in cached_effect_queue)
            {
                item.Dispose();
            }
        }
    }
}
