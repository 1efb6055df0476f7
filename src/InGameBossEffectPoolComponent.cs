/*
 * Keeps reusable instances of boss effect items (the BaWangLong boom, the ghost ship, and the
 * LionBrid boom, BaoZa, wind and silver or gold prize score) so they are not instantiated on every
 * use. Each kind follows the same cycle. A Get method dequeues a cached item, or instantiates the
 * prefab from a loaded asset bundle and wraps it in a component when its queue is empty. The
 * matching Recycle overload resets the item and enqueues it again. Awake must run before any
 * creation, because new instances are parented under containers taken from the scene's boss
 * components, and Dispose tears down the items still waiting in the queues.
 */
using System.Collections;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    public  class InGameBossEffectPoolComponent : Component
    {
        /// <summary>
        /// Each effect kind has one FIFO queue of recycled items waiting to be reused. The queues
        /// are all created in the constructor and never reassigned.
        /// </summary>
        private readonly Queue<Item_BaWangLong_BoomComponent> cached_boom_queue;
        private readonly Queue<Item_GhostShipComponent> cached_ship_queue;
        private readonly Queue<Item_LionBrid_BoomComponent> cached_lionbrid_boom_queue;
        private readonly Queue<Item_LionBrid_WindComponent> cached_lionbrid_wind_queue;
        private readonly Queue<Item_LionBrid_BaoZaComponent> cached_lionbrid_baoza_queue;
        /// <summary>
        /// Prize items are pooled separately per score type, and the constructor creates queues
        /// only for silver and gold.
        /// </summary>
        private readonly Dictionary<EScoreType, Queue<Item_LionBrid_PrizeComponent>> cached_lionbrid_score_queue;

        /// <summary>
        /// Scene components whose transforms become the parents of newly instantiated effects. They
        /// are null until Awake has run.
        /// </summary>
        private InGameBaWangLongComponent BaWangLongComponent;
        private InGameGhostShipComponent GhostShipComponent;
        private InGameLionBridComponent LionBridComponent;
        public void Awake()
        {
            BaWangLongComponent = Game.Scene.GetComponent<InGameBaWangLongComponent>();
            GhostShipComponent = Game.Scene.GetComponent<InGameGhostShipComponent>();
            LionBridComponent = Game.Scene.GetComponent<InGameLionBridComponent>();
        }

        #region 霸王龙
        public Item_BaWangLong_BoomComponent GetBooom()
        {
            // A cached boom is returned as is, since Recycle already reset it; a new instance is
            // made only when the queue is empty.
            if (cached_boom_queue.Count > 0)
            {
                return cached_boom_queue.Dequeue();
            }
            return CreateBoom();
        }
        private Item_BaWangLong_BoomComponent CreateBoom()
        {
            {
                UnityEngine.Object go;
                // The effect bundles are searched in order and the first one holding the prefab is
                // used. If none holds it, the loop ends and null is returned, so callers of
                // GetBooom must handle null.
                for (int i = 0; i < FishHelper.EffectBundleName.Count; i++)
                {
                    if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.EffectBundleName[i], "Item_BaWangLong_Boom", out go))
                    {
                        // The boom is spawned at (6000, 6000, 6000), far from the origin, with no
                        // rotation, under the BaWangLong boom container. Its local scale is then
                        // set to one whatever the prefab's own scale is.
                        GameObject ins_go = UnityEngine.Object.Instantiate(go, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), BaWangLongComponent.boom_Pool) as GameObject;
                        ins_go.transform.localScale = Vector3.one;
                        return ComponentFactory.Create<Item_BaWangLong_BoomComponent, GameObject>(ins_go, false);
                    }
                }
            }
            return null;
        }
        public void Recycle(Item_BaWangLong_BoomComponent boom)
        {
            if (boom == null)
            {
                return;
            }
            // Reset runs before enqueueing so the next GetBooom caller receives an item in its
            // initial state. A null argument is ignored.
            boom.Reset();
            cached_boom_queue.Enqueue(boom);
        }
        #endregion

        #region 鬼船
        public Item_GhostShipComponent GetShip()
        {
            if (cached_ship_queue.Count > 0)
            {
                return cached_ship_queue.Dequeue();
            }
            return CreateShip();
        }
        private Item_GhostShipComponent CreateShip()
        {
            {
                UnityEngine.Object go;
                for (int i = 0; i < FishHelper.EffectBundleName.Count; i++)
                {
                    if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.EffectBundleName[i], "Item_GhostShip", out go))
                    {
                        // Unlike the other effects, the ship is turned 180 degrees around the Y
                        // axis, and it is parented under the ghost ship container.
                        GameObject ins_go = UnityEngine.Object.Instantiate(go, Vector3.one * 6000, Quaternion.Euler(Vector3.up * 180), GhostShipComponent.ShipPool) as GameObject;
                        ins_go.transform.localScale = Vector3.one;
                        return ComponentFactory.Create<Item_GhostShipComponent, GameObject>(ins_go, false);
                    }
                }
            }
            return null;
        }
        public void Recycle(Item_GhostShipComponent ship)
        {
            if (ship == null)
            {
                return;
            }
            ship.Reset();
            cached_ship_queue.Enqueue(ship);
        }
        #endregion

        #region 狮王吼 Boom
        public Item_LionBrid_BoomComponent GetLionBrid_Boom()
        {
            if (cached_lionbrid_boom_queue.Count > 0)
            {
                return cached_lionbrid_boom_queue.Dequeue();
            }
            return CreateLionBridBoom();
        }
        private Item_LionBrid_BoomComponent CreateLionBridBoom()
        {
            {
                UnityEngine.Object go;
                for (int i = 0; i < FishHelper.EffectBundleName.Count; i++)
                {
                    if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.EffectBundleName[i], "Item_LionBrid_Boom", out go))
                    {
                        // All LionBrid effects (boom, BaoZa, wind and prize) share the ScorePool
                        // container as their parent.
                        GameObject ins_go = UnityEngine.Object.Instantiate(go, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), LionBridComponent.ScorePool) as GameObject;
                        ins_go.transform.localScale = Vector3.one;
                        return ComponentFactory.Create<Item_LionBrid_BoomComponent, GameObject>(ins_go, false);
                    }
                }
            }
            return null;
        }
        public void Recycle(Item_LionBrid_BoomComponent boom)
        {
            if (boom == null)
            {
                return;
            }
            boom.Reset();
            cached_lionbrid_boom_queue.Enqueue(boom);
        }
        #endregion

        #region 狮王吼 BaoZa
        public Item_LionBrid_BaoZaComponent GetLionBrid_BaoZa()
        {
            if (cached_lionbrid_baoza_queue.Count > 0)
            {
                return cached_lionbrid_baoza_queue.Dequeue();
            }
            return CreateLionBridBaoZa();
        }
        private Item_LionBrid_BaoZaComponent CreateLionBridBaoZa()
        {
            {
                UnityEngine.Object go;
                for (int i = 0; i < FishHelper.EffectBundleName.Count; i++)
                {
                    if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.EffectBundleName[i], "Item_LionBrid_BaoZa", out go))
                    {
                        GameObject ins_go = UnityEngine.Object.Instantiate(go, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), LionBridComponent.ScorePool) as GameObject;
                        ins_go.transform.localScale = Vector3.one;
                        return ComponentFactory.Create<Item_LionBrid_BaoZaComponent, GameObject>(ins_go, false);
                    }
                }
            }
            return null;
        }
        public void Recycle(Item_LionBrid_BaoZaComponent boom)
        {
            if (boom == null)
            {
                return;
            }
            boom.Reset();
            cached_lionbrid_baoza_queue.Enqueue(boom);
        }
        #endregion

        #region 狮王吼 Wind
        public Item_LionBrid_WindComponent GetLionBrid_Wind()
        {
            if (cached_lionbrid_wind_queue.Count > 0)
            {
                return cached_lionbrid_wind_queue.Dequeue();
            }
            return CreateLionBridWind();
        }
        private Item_LionBrid_WindComponent CreateLionBridWind()
        {
            {
                UnityEngine.Object go;
                for (int i = 0; i < FishHelper.EffectBundleName.Count; i++)
                {
                    if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.EffectBundleName[i], "Item_LionBrid_Wind", out go))
                    {
                        GameObject ins_go = UnityEngine.Object.Instantiate(go, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), LionBridComponent.ScorePool) as GameObject;
                        ins_go.transform.localScale = Vector3.one;
                        return ComponentFactory.Create<Item_LionBrid_WindComponent, GameObject>(ins_go, false);
                    }
                }
            }
            return null;
        }
        public void Recycle(Item_LionBrid_WindComponent wind)
        {
            if (wind == null)
            {
                return;
            }
            wind.Reset();
            cached_lionbrid_wind_queue.Enqueue(wind);
        }
        #endregion

        #region 狮王吼 Score
        public Item_LionBrid_PrizeComponent GetLionBridScore(EScoreType eScoreType)
        {
            // A score type without a queue and an empty queue both lead to creating a new prize.
            if (cached_lionbrid_score_queue.TryGetValue(eScoreType, out var poll))
            {
                if (poll.Count > 0)
                {
                    return poll.Dequeue();
                }
                return CreateDragonScore(eScoreType);
            }
            else
            {
                return CreateDragonScore(eScoreType);
            }
        }
        private Item_LionBrid_PrizeComponent CreateDragonScore(EScoreType eScoreType)
        {
            // Prizes come from the single score bundle, and the asset name is built from the enum
            // value, so EScoreType.gold loads prize_score_gold. Null is returned when the asset is
            // not found.
            if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.ScoreBundleName, $"prize_score_{eScoreType}", out UnityEngine.Object go))
            {
                GameObject ins_go = UnityEngine.Object.Instantiate(go, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), LionBridComponent.ScorePool) as GameObject;
                ins_go.transform.localScale = Vector3.one;
                // The score type is handed to the new component; Recycle later picks the return
                // queue by the prize's ScoreType.
                return ComponentFactory.Create<Item_LionBrid_PrizeComponent, GameObject, EScoreType>(ins_go, eScoreType, false);
            }
            return null;
        }
        public void Recycle(Item_LionBrid_PrizeComponent score)
        {
            if (score == null)
            {
                return;
            }
            // Prizes are reset through ResetScore rather than Reset before they go back into their
            // queue.
            score.ResetScore();
            // The indexer needs the prize's ScoreType to be silver or gold, the only keys created
            // in the constructor.
            cached_lionbrid_score_queue[score.ScoreType].Enqueue(score);
        }
        #endregion
        public override void Dispose()
        {
            // This guard stops a second Dispose call from disposing the pooled items again.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Only items sitting in the queues are disposed here. Items handed out by a Get method
            // and not yet recycled are not reached.
            foreach (var item in cached_boom_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_ship_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_lionbrid_boom_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_lionbrid_wind_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_lionbrid_baoza_queue)
            {
                item.Dispose();
            }
            // Prize queues are nested per score type, so each inner queue is walked in turn.
            foreach (var item in cached_lionbrid_score_queue.Values)
            {
                foreach (var i in item)
                {
                    i.Dispose();
                }
            }
        }
        public InGameBossEffectPoolComponent()
        {
            cached_boom_queue = new Queue<Item_BaWangLong_BoomComponent>();
            cached_ship_queue = new Queue<Item_GhostShipComponent>();
            cached_lionbrid_boom_queue = new Queue<Item_LionBrid_BoomComponent>();
            cached_lionbrid_wind_queue = new Queue<Item_LionBrid_WindComponent>();
            cached_lionbrid_baoza_queue = new Queue<Item_LionBrid_BaoZaComponent>();
            // Only silver and gold get a queue up front. GetLionBridScore copes with other types
            // by creating new prizes, but Recycle relies on these two keys.
            cached_lionbrid_score_queue = new Dictionary<EScoreType, Queue<Item_LionBrid_PrizeComponent>> { { EScoreType.silver, new Queue<Item_LionBrid_PrizeComponent>() }, { EScoreType.gold, new Queue<Item_LionBrid_PrizeComponent>() } };
        }
    }
}
