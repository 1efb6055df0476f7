/*
 * Object pool for three kinds of death effect: FishDieBoomEffect, FishDieCoinBoom and
 * Item_LightningDragon_Boom_BridComponent, each in its own queue. A Get method hands out a queued
 * object or creates one from a loaded asset, and the matching Recycle resets an object and queues
 * it again. New effects are parented under EffectPool from FishPrefabManagerComponent, and
 * lightning items under Boom_Pool from InGameLightningDragon_BridComponent.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;
namespace ETHotfix
{
    [ObjectSystem]
    public class FishDieBoomEffectComponentAwakeSystem : AwakeSystem<FishDieBoomEffectComponent>
    {
        public override void Awake(FishDieBoomEffectComponent self)
        {
            self.Awake();
        }
    }
    public class FishDieBoomEffectComponent : Component
    {
        readonly Queue<FishDieBoomEffect> cached_effects = new Queue<FishDieBoomEffect>();
        readonly Queue<FishDieCoinBoom> cached_coin_boom = new Queue<FishDieCoinBoom>();

        Queue<Item_LightningDragon_Boom_BridComponent> current_lightningDragon_queue = new Queue<Item_LightningDragon_Boom_BridComponent>();

        FishPrefabManagerComponent fishPrefabManagerComponent;
        InGameLightningDragon_BridComponent InGameLightningDragonComponent;
        /// <summary>
        /// Both components are looked up once, here. The Create methods dereference them, so those
        /// components need to be on the scene before this one awakes.
        /// </summary>
        public void Awake()
        {
            fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            this.InGameLightningDragonComponent = Game.Scene.GetComponent<InGameLightningDragon_BridComponent>();
        }

        /// <summary>
        /// The queue is first in, first out, so the longest-idle effect comes back first. Returns
        /// null when the queue is empty and the asset isn't loaded.
        /// </summary>
        public FishDieBoomEffect GetEffect()
        {
            if (this.cached_effects.Count > 0)
            {
                return this.cached_effects.Dequeue();
            }
            return CreateEffect();
        }
        public FishDieBoomEffect CreateEffect()
        {
            // TryGetAsset makes a missing asset yield null rather than fail, so callers have to
            // check. The copy starts at world position (3000, 3000, 3000) under EffectPool.
            if(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().TryGetAsset(FishHelper.CoinBundleName, "fishDie_BoomEffect", out UnityEngine.Object a))
            {
                return ComponentFactory.Create<FishDieBoomEffect, GameObject>(UnityEngine.Object.Instantiate(a, Vector3.one * 3000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.EffectPool) as GameObject);
            }
            return null;
        }
        /// <summary>
        /// Null is ignored. Reset runs before queuing so that a later GetEffect receives a hidden,
        /// parked effect.
        /// </summary>
        public void Recycle(FishDieBoomEffect effect)
        {
            if (effect != null)
            {
                effect.Reset();
                this.cached_effects.Enqueue(effect);
            }
        }


        public FishDieCoinBoom GetCoinBoom()
        {
            if (this.cached_coin_boom.Count > 0)
            {
                return this.cached_coin_boom.Dequeue();
            }
            return CreateCoinBoom();
        }

        public FishDieCoinBoom CreateCoinBoom()
        {
            if (ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().TryGetAsset(FishHelper.CoinBundleName, "FishDie_CoinBoom", out UnityEngine.Object a))
            {
                return ComponentFactory.Create<FishDieCoinBoom, GameObject>(UnityEngine.Object.Instantiate(a, Vector3.one * 3000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.EffectPool) as GameObject);
            }
            return null;
        }
        public void Recycle(FishDieCoinBoom boom)
        {
            if(boom != null)
            {
                boom.Reset();
                this.cached_coin_boom.Enqueue(boom);
            }
        }

        public Item_LightningDragon_Boom_BridComponent GetLightningDragon_Boom()
        {
            if (current_lightningDragon_queue.Count > 0)
            {
                return current_lightningDragon_queue.Dequeue();
            }
            return CreateLightningDragon_Boom();
        }
        Item_LightningDragon_Boom_BridComponent CreateLightningDragon_Boom()
        {
            if (ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().TryGetAsset(FishHelper.FishInGameBossUIName, "Item_LightningDragon_Boom", out UnityEngine.Object a))
            {
                // Placed at (6000, 6000, 6000) under Boom_Pool, and the local scale is set back to
                // one after parenting.
                GameObject item = UnityEngine.Object.Instantiate(a, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), InGameLightningDragonComponent.Boom_Pool) as GameObject;
                item.transform.localScale = Vector3.one;

                return ComponentFactory.Create<Item_LightningDragon_Boom_BridComponent, GameObject>(item);
            }
            return null;
        }
        public void Recycle(Item_LightningDragon_Boom_BridComponent item)
        {
            if (item != null)
            {
                item.Reset();
                this.current_lightningDragon_queue.Enqueue(item);
            }
        }

        /// <summary>
        /// Only objects currently in the queues are disposed. Objects handed out and not yet
        /// recycled aren't tracked by this component.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            foreach (FishDieBoomEffect item in this.cached_effects)
            {
                item.Dispose();
            }

            foreach (var item in cached_coin_boom)
            {
                item.Dispose();
            }


            foreach (var item in current_lightningDragon_queue)
            {
                item.Dispose();
            }
        }
    }
}
