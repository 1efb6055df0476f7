/*
 * Keeps one queue of idle Coin entities per coin type, hands coins out and takes them back.
 * GetCoin dequeues a coin, or builds one through CreateCoin when the queue is empty, and then
 * activates it. Coin.RecycleCoin returns it through RecycleCoin, which resets the coin and
 * re-queues it. InitCoin pre-fills the gold and silver queues over several frames. The dictionary
 * is built in the constructor, so it exists before Awake and holds only the four types listed
 * there.
 */
using System;
using ETModel;
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

namespace ETHotfix
{
    [ObjectSystem]
    public class CoinComponentAwakeSystem : AwakeSystem<CoinComponent>
    {
        public override void Awake(CoinComponent self)
        {
            self.Awake();
        }
    }

    public class CoinComponent : Component
    {
        /// <summary>
        /// For a type missing from this dictionary, GetCoin logs an error and returns null.
        /// </summary>
        private readonly Dictionary<ECoinType, Queue<Coin>> cached_coin_dict;
        private FishPrefabManagerComponent fishPrefabManagerComponent;

        public CoroutineManager CoroutineManager { get; private set; }

        public void Awake()
        {
            fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent>();
            CoroutineManager = GameObject.AddComponent<CoroutineManager>();
        }

        public void InitCoin(int count = 10)
        {
            CoroutineManager.StartCoroutine(CreateInitCoin(count));
        }

        /// <summary>
        /// Builds count batches of ten coins per type and yields a frame after each batch. With the
        /// default count of 10, that is 100 gold and then 100 silver coins over 20 frames.
        /// </summary>
        IEnumerator CreateInitCoin(int count)
        {
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    Coin coin = CreateCoin(ECoinType.gold);
                    cached_coin_dict[ECoinType.gold].Enqueue(coin);
                }
                yield return null;
            }

            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < 10; j++)
                {
                    Coin coin = CreateCoin(ECoinType.silver);
                    cached_coin_dict[ECoinType.silver].Enqueue(coin);
                }
                yield return null;
            }
        }

        public Coin GetCoin(ECoinType eCoinType)
        {
            Coin coin = null;
            // A known type with an empty queue gets a new coin; an unknown type gets nothing.
            if (cached_coin_dict.TryGetValue(eCoinType, out var queue))
            {
                if (queue.Count > 0)
                {
                    coin = queue.Dequeue();
                }
                else
                {
                    coin = CreateCoin(eCoinType);
                }
            }

            // ResetCoin leaves coins inactive, so each coin handed out is activated here. A null
            // result is only logged, whether it comes from an unknown type or a failed asset
            // lookup.
            if (coin != null)
            {
                coin.GameObject.SetActive(true);
            }
            else
            {
                Log.Error("the item type :" + eCoinType.ToString() + " not set yet!");
            }
            return coin;
        }

        public Coin CreateCoin(ECoinType eCoinType)
        {
            // The asset is looked up in the coin bundle by the type's enum name followed by _coin.
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.CoinBundleName, eCoinType.ToString() + "_coin", out UnityEngine.Object obj))
            {
                // Instantiated under the coin pool at 3000 on every axis; Coin.Awake then moves it
                // to 6000 and deactivates it. Coin.Play sets scale again before each flight.
                GameObject go = UnityEngine.Object.Instantiate(obj, Vector3.one * 3000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.CoinPool) as GameObject;
                if(eCoinType == ECoinType.gold)
                {
                    go.transform.localScale = Vector3.one * 0.8f;
                }
                else
                {
                    go.transform.localScale = Vector3.one;
                }
                return ComponentFactory.Create<Coin, GameObject, ECoinType>(go, eCoinType);
            }
            Log.Error("the bullet " + eCoinType.ToString() + " is not exit!");
            return null;
        }

        /// <summary>
        /// Null is ignored. Nothing checks for duplicates, so a coin recycled twice is queued
        /// twice.
        /// </summary>
        public void RecycleCoin(Coin coin)
        {
            if (coin != null)
            {
                coin.ResetCoin();
                cached_coin_dict[coin.CoinType].Enqueue(coin);
            }
        }

        /// <summary>
        /// Stops the pre-fill coroutine, then disposes every coin currently sitting in a queue.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
            CoroutineManager.StopAllCoroutines();

            foreach (var item in cached_coin_dict.Values)
            {
                foreach (var c in item)
                {
                    c.Dispose();
                }
            }
        }

        public CoinComponent()
        {
            cached_coin_dict = new Dictionary<ECoinType, Queue<Coin>>()
            {
                { ECoinType.guaguaka, new Queue<Coin>() },
                { ECoinType.gold, new Queue<Coin>() },
                { ECoinType.jindan, new Queue<Coin>() },
                { ECoinType.silver, new Queue<Coin>() },
            };
        }
    }
}
