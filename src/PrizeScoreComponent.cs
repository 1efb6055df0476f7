/*
 * Scene-level pools for PrizeScore and DragonPrizeScore labels, with one queue per EScoreType.
 * GetDragonScore dequeues a dragon label, or loads a new one from the score bundle when the queue
 * is empty. Both label kinds come back through RecycleScore, which parks them off-screen and
 * enqueues them. Awake must run before any dragon label is created, since new labels are parented
 * to InGameDragonAwardComponent.ScorePool.
 */
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class PrizeScoreComponentAwakeSystem : AwakeSystem<PrizeScoreComponent>
    {
        public override void Awake(PrizeScoreComponent self)
        {
            self.Awake();
        }
    }

    public class PrizeScoreComponent : Component
    {
        private readonly Dictionary<EScoreType, Queue<PrizeScore>> cached_score_queue;
        private readonly Dictionary<EScoreType, Queue<DragonPrizeScore>> cached_Dragon_score_queue;

        public PrizeScoreComponent()
        {
            // Only silver and gold get queues; recycling a label of any other type throws in the
            // dictionary indexer.
            cached_score_queue = new Dictionary<EScoreType, Queue<PrizeScore>>
            {
                {
                    EScoreType.silver,
                    new Queue<PrizeScore>()
                },
                {
                    EScoreType.gold,
                    new Queue<PrizeScore>()
                }
            };
            cached_Dragon_score_queue = new Dictionary<EScoreType, Queue<DragonPrizeScore>>
            {
                {
                    EScoreType.silver,
                    new Queue<DragonPrizeScore>()
                },
                {
                    EScoreType.gold,
                    new Queue<DragonPrizeScore>()
                }
            };
        }

        private InGameDragonAwardComponent inGameDragonAwardComponent;

        public void Awake()
        {
            inGameDragonAwardComponent = Game.Scene.GetComponent<InGameDragonAwardComponent>();
        }

        public void RecycleScore(PrizeScore score)
        {
            if (score == null)
            {
                return;
            }

            // Reset before enqueuing, so an idle label stays hidden off-screen.
            score.ResetScore();
            cached_score_queue[score.ScoreType].Enqueue(score);
        }

        public DragonPrizeScore GetDragonScore(EScoreType eScoreType)
        {
            // For a type with no queue, a fresh label is created on every call.
            if (cached_Dragon_score_queue.TryGetValue(eScoreType, out Queue<DragonPrizeScore> queue))
            {
                if (queue.Count > 0)
                {
                    return queue.Dequeue();
                }
                else
                {
                    // May be null when the asset is missing.
                    var score = CreateDragonScore(eScoreType);
                    return score;
                }
            }
            else
            {
                var score = CreateDragonScore(eScoreType);
                return score;
            }
        }

        private DragonPrizeScore CreateDragonScore(EScoreType eScoreType)
        {
            // The asset name follows the enum name; for example, gold loads prize_score_gold.
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.ScoreBundleName,
                    $"prize_score_{eScoreType}",
                    out UnityEngine.Object asset))
            {
                // Created off-screen under the award component's ScorePool; the label appears only
                // once Play resets its position.
                var go = UnityEngine.Object.Instantiate(asset, Vector3.one * 6000, Quaternion.Euler(Vector3.zero),
                    inGameDragonAwardComponent.ScorePool) as GameObject;
                go.transform.localScale = Vector3.one;
                // The factory runs DragonPrizeScoreAwakeSystem, which binds the new entity to this
                // GameObject.
                return ComponentFactory.Create<DragonPrizeScore, GameObject, EScoreType>(go, eScoreType);
            }
            else
            {
                // A missing asset yields null, which callers then receive from GetDragonScore.
                return null;
            }
        }

        public void RecycleScore(DragonPrizeScore score)
        {
            if (score == null)
            {
                return;
            }

            score.ResetScore();
            cached_Dragon_score_queue[score.ScoreType].Enqueue(score);
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
            // Labels that are currently playing are not in the queues, so they are not disposed
            // here.
            foreach (var v in cached_score_queue.Values)
            {
                foreach (var item in v)
                {
                    item.Dispose();
                }
            }

            foreach (var v in cached_Dragon_score_queue.Values)
            {
                foreach (var item in v)
                {
                    item.Dispose();
                }
            }
        }
    }
}
