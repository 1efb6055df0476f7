/*
 * Pools the effect objects used by boss attacks so they are reused instead of being instantiated
 * again. Each effect kind has its own queue. A Get method hands out the oldest recycled item, or
 * creates one when the queue is empty by searching the prize asset bundles for a named prefab and
 * instantiating it under a pool transform owned by a scene component. The matching Recycle
 * overload resets the item and queues it again. Awake must run before any Get, since it caches
 * those scene components. Vampire items are also tracked while in use so a leaving player can be
 * reported to each of them, and Dispose releases queued items.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Routes the framework's awake step to Awake, so the scene component lookups happen once when
    /// the pool is created and before any item is requested.
    /// </summary>
    [ObjectSystem]
    public class InGameHw_BossEffectPoolComponentAwakeSystem : AwakeSystem<InGameHw_BossEffectPoolComponent>
    {
        public override void Awake(InGameHw_BossEffectPoolComponent self)
        {
            self.Awake();
        }
    }

    public class InGameHw_BossEffectPoolComponent : Component
    {
        /// <summary>
        /// Holds idle speed lines only; an item handed out by GetSpeedLine is absent from this
        /// queue until it is passed back to Recycle.
        /// </summary>
        private Queue<Item_SpeedLineComponent> cached_speedLine_queue = new Queue<Item_SpeedLineComponent>();
        private Queue<Item_FirePhoenixComponent> cached_phoenix_queue = new Queue<Item_FirePhoenixComponent>();
        private Queue<Item_FirePhoenixBoomComponent> cached_phoenix_boom_queue = new Queue<Item_FirePhoenixBoomComponent>();
        private Queue<Item_Hammer_LightningComponent> cached_hammer_lightning_queue = new Queue<Item_Hammer_LightningComponent>();
        private Queue<Item_LightningLinkComponent> cached_lightningLink_queue = new Queue<Item_LightningLinkComponent>();
        private Queue<Item_VampireComponent> cached_VampireC_queue = new Queue<Item_VampireComponent>();
        /// <summary>
        /// Vampire items currently handed out: GetVampire adds to it and Recycle removes from it,
        /// so OtherPlayerLeave can reach every item that is still in use.
        /// </summary>
        private List<Item_VampireComponent> current_Vampire_queue = new List<Item_VampireComponent>();
        /// <summary>
        /// Despite its name, this holds recycled lightning-dragon boom items waiting for reuse,
        /// exactly like the other idle queues.
        /// </summary>
        private Queue<Item_LightningDragon_BoomComponent> current_lightningDragon_queue = new Queue<Item_LightningDragon_BoomComponent>();

        /// <summary>
        /// Scene components cached in Awake; their pool transforms become the parents of newly
        /// created items, so these must be set before any Create method runs.
        /// </summary>
        private InGameVampireComponent InGameVampireComponent;
        private InGameFirePhoenixComponent InGameFirePhoenixComponent;
        private InGameThunderComponent InGameThunderComponent;
        private InGameLightningDragonComponent InGameLightningDragonComponent;
        private FishPrefabManagerComponent fishPrefabManager;

        /// <summary>
        /// Caches the scene components whose pool transforms parent new items; the awake system
        /// calls this when the component is created.
        /// </summary>
        public void Awake()
        {
            InGameVampireComponent = Game.Scene.GetComponent<InGameVampireComponent>();
            InGameFirePhoenixComponent = Game.Scene.GetComponent<InGameFirePhoenixComponent>();
            InGameThunderComponent = Game.Scene.GetComponent<InGameThunderComponent>();
            fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            InGameLightningDragonComponent = Game.Scene.GetComponent<InGameLightningDragonComponent>();
        }

        #region Item_SpeedLine
        /// <summary>
        /// Queue order is FIFO, so the item recycled longest ago is reused first; the result is
        /// null when the queue is empty and no bundle holds the prefab.
        /// </summary>
        public Item_SpeedLineComponent GetSpeedLine()
        {
            if (cached_speedLine_queue.Count > 0)
            {
                return cached_speedLine_queue.Dequeue();
            }
            return CreateSpeedLine();
        }


        /// <summary>
        /// Tries each prize bundle name in list order and uses the first one that contains
        /// "Item_SpeedLine". The copy is placed at (6000, 6000, 6000) in world space under the
        /// vampire component's LinePool, and its local scale is then set to one.
        /// </summary>
        private Item_SpeedLineComponent CreateSpeedLine()
        {
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {

                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "Item_SpeedLine", out var item))
                {
                    GameObject gameObject = (GameObject)GameObject.Instantiate(item, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), InGameVampireComponent.LinePool);
                    gameObject.transform.localScale = Vector3.one;
                    return ComponentFactory.Create<Item_SpeedLineComponent, GameObject>(gameObject,false);
                }
            }

            // Reached only when no bundle in the list holds the asset, including when the list is
            // empty, so GetSpeedLine passes null on to its caller.
            return null;
        }

        /// <summary>
        /// Null is ignored. Reset runs before the item is queued, so whatever is dequeued later
        /// starts from its reset state.
        /// </summary>
        public void Recycle(Item_SpeedLineComponent speedLine)
        {
            if (speedLine != null)
            {
                speedLine.Reset();
                cached_speedLine_queue.Enqueue(speedLine);
            }
        }

        #endregion

        #region firePhoenix
        public Item_FirePhoenixComponent GetFirePhoenix()
        {
            if (cached_phoenix_queue.Count > 0)
            {
                return cached_phoenix_queue.Dequeue();
            }
            return CreateFirePhoenix();
        }

        /// <summary>
        /// Same bundle search as CreateSpeedLine, but for "Item_FirePhoenix", parented under the
        /// phoenix component's PhoenixPool.
        /// </summary>
        private Item_FirePhoenixComponent CreateFirePhoenix()
        {
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "Item_FirePhoenix", out var item))
                {
                    GameObject gameObject = (GameObject)GameObject.Instantiate(item, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), InGameFirePhoenixComponent.PhoenixPool);
                    gameObject.transform.localScale = Vector3.one;
                    return ComponentFactory.Create<Item_FirePhoenixComponent, GameObject>(gameObject, false);
                }
            }

            return null;
        }

        public void Recycle(Item_FirePhoenixComponent fire_Phoenix)
        {
            if (fire_Phoenix != null)
            {
                fire_Phoenix.Reset();
                cached_phoenix_queue.Enqueue(fire_Phoenix);
            }
        }
        #endregion


        #region firePhoenixBoom
        /// <summary>
        /// Boom items share PhoenixPool with phoenix items but use their own queue, so this never
        /// returns a plain phoenix item.
        /// </summary>
        public Item_FirePhoenixBoomComponent GetFirePhoenixBoom()
        {
            if (cached_phoenix_boom_queue.Count > 0)
            {
                return cached_phoenix_boom_queue.Dequeue();
            }
            return CreateFirePhoenixBoom();
        }

        /// <summary>
        /// Searches for "Item_FirePhoenixBoom" and parents the copy under the same PhoenixPool that
        /// CreateFirePhoenix uses.
        /// </summary>
        private Item_FirePhoenixBoomComponent CreateFirePhoenixBoom()
        {
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "Item_FirePhoenixBoom", out var item))
                {
                    GameObject gameObject = (GameObject)GameObject.Instantiate(item, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), InGameFirePhoenixComponent.PhoenixPool);
                    gameObject.transform.localScale = Vector3.one;
                    return ComponentFactory.Create<Item_FirePhoenixBoomComponent, GameObject>(gameObject, false);
                }
            }

            return null;
        }

        public void Recycle(Item_FirePhoenixBoomComponent fire_Phoenix)
        {
            if (fire_Phoenix != null)
            {
                fire_Phoenix.Reset();
                cached_phoenix_boom_queue.Enqueue(fire_Phoenix);
            }
        }
        #endregion


        #region Item_Hammer_Lightning
        public Item_Hammer_LightningComponent GetHammerLightning()
        {
            if (cached_hammer_lightning_queue.Count > 0)
            {
                return cached_hammer_lightning_queue.Dequeue();
            }
            return CreateHammerLightning();
        }

        /// <summary>
        /// Searches for "Item_Hammer_Lightning" and parents the copy under the thunder component's
        /// Hammer_Lightning_Pool.
        /// </summary>
        private Item_Hammer_LightningComponent CreateHammerLightning()
        {
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "Item_Hammer_Lightning", out var item))
                {
                    GameObject gameObject = (GameObject)GameObject.Instantiate(item, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), InGameThunderComponent.Hammer_Lightning_Pool);
                    gameObject.transform.localScale = Vector3.one;
                    return ComponentFactory.Create<Item_Hammer_LightningComponent, GameObject>(gameObject, false);
                }
            }

            return null;
        }

        public void Recycle(Item_Hammer_LightningComponent item)
        {
            if (item != null)
            {
                item.Reset();
                cached_hammer_lightning_queue.Enqueue(item);
            }
        }
        #endregion


        #region LightningLink
        public Item_LightningLinkComponent GetLightningLink()
        {
            if (cached_lightningLink_queue.Count > 0)
            {
                return cached_lightningLink_queue.Dequeue();
            }
            return CreateLightningLink();
        }

        /// <summary>
        /// The asset name here is "LightningLink_Item", not the Item_ prefix used elsewhere; the
        /// copy is parented under the prefab manager's EffectPool.
        /// </summary>
        private Item_LightningLinkComponent CreateLightningLink()
        {
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "LightningLink_Item", out var item))
                {
                    GameObject gameObject = (GameObject)GameObject.Instantiate(item, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManager.EffectPool);
                    gameObject.transform.localScale = Vector3.one;
                    return ComponentFactory.Create<Item_LightningLinkComponent, GameObject>(gameObject, false);
                }
            }

            return null;
        }

        public void Recycle(Item_LightningLinkComponent item)
        {
            if (item != null)
            {
                item.Reset();
                cached_lightningLink_queue.Enqueue(item);
            }
        }
        #endregion


        #region Vampire
        /// <summary>
        /// Unlike the other Get methods, this records the item in the active list whether it came
        /// from the queue or was freshly created.
        /// </summary>
        public Item_VampireComponent GetVampire()
        {
            Item_VampireComponent item;
            if (cached_VampireC_queue.Count > 0)
            {
                item = cached_VampireC_queue.Dequeue();
            }
            else
            {
                item = CreateVampire();
            }
            current_Vampire_queue.Add(item);
            return item;
        }

        /// <summary>
        /// Searches for "Item_VampireComponent" and parents the copy under the prefab manager's
        /// EffectPool, like the lightning link.
        /// </summary>
        private Item_VampireComponent CreateVampire()
        {
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {
                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "Item_VampireComponent", out var item))
                {
                    GameObject gameObject = (GameObject)GameObject.Instantiate(item, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), fishPrefabManager.EffectPool);
                    gameObject.transform.localScale = Vector3.one;
                    return ComponentFactory.Create<Item_VampireComponent, GameObject>(gameObject, false);
                }
            }

            return null;
        }

        /// <summary>
        /// Queues, resets, then removes the item from the active list; after this it no longer
        /// receives OtherPlayerLeave calls.
        /// </summary>
        public void Recycle(Item_VampireComponent item)
        {
            if (item != null)
            {
                cached_VampireC_queue.Enqueue(item);
                item.Reset();
                current_Vampire_queue.Remove(item);
            }
        }

        /// <summary>
        /// 离开的玩家
        /// </summary>
        /// <param name="pos"></param>
        public void OtherPlayerLeave(EPlayerPosition pos)
        {
            // Iterates over a copy, so the loop still works if an item's OtherPlayerLeave recycles
            // it, which would remove it from current_Vampire_queue during a foreach over that
            // list.
            List<Item_VampireComponent> tempList = new List<Item_VampireComponent>();
            foreach (var vc in current_Vampire_queue)
            {
                tempList.Add(vc);
            }

            foreach (var cc in tempList)
            {
                cc.OtherPlayerLeave(pos);
            }
        }
        #endregion


        #region Item_LightningDragon_Boom

        /// <summary>
        /// Same FIFO reuse as the other pools, drawing from the boom queue declared under the
        /// current_ name.
        /// </summary>
        public Item_LightningDragon_BoomComponent GetLightningDragon_Boom()
        {
            if (current_lightningDragon_queue.Count > 0)
            {
                return current_lightningDragon_queue.Dequeue();
            }
            return CreateLightningDragon_Boom();
        }

        /// <summary>
        /// Searches for "Item_LightningDragon_Boom" and parents the copy under the lightning dragon
        /// component's Boom_Pool.
        /// </summary>
        private Item_LightningDragon_BoomComponent CreateLightningDragon_Boom()
        {
            for (int i = 0; i < FishHelper.FishInGamePrizeBundleName.Count; i++)
            {

                if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishInGamePrizeBundleName[i], "Item_LightningDragon_Boom", out var item))
                {
                    GameObject gameObject = (GameObject)GameObject.Instantiate(item, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), InGameLightningDragonComponent.Boom_Pool);
                    gameObject.transform.localScale = Vector3.one;
                    return ComponentFactory.Create<Item_LightningDragon_BoomComponent, GameObject>(gameObject, false);
                }
            }

            return null;
        }

        public void Recycle(Item_LightningDragon_BoomComponent item)
        {
            if (item != null)
            {
                item.Reset();
                current_lightningDragon_queue.Enqueue(item);
            }
        }
        #endregion






        /// <summary>
        /// The IsDisposed guard makes a second call do nothing. After base.Dispose, each item still
        /// queued in the six listed queues is disposed; items handed out to callers are not touched
        /// here.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();

            foreach (var item in cached_speedLine_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_phoenix_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_phoenix_boom_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_hammer_lightning_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_lightningLink_queue)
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
