/*
 * Pools and shows the ZhuanPanItem and RibbonItem award effects under the "Award_Pool" child of
 * the parent InGameCannon. PlayZhuanPan and PlayRibbon take an item from the matching queue and
 * give it the next CurrentIndex. When the queue is empty, they build a new item from the award
 * bundle instead. Items come back through RecycleZhuanPan and RecycleRibbon. CurrentCount counts
 * the items handed out, and when it drops back to zero CurrentIndex restarts at
 * FishSortOrder.ZhuanPan_Di. Init reactivates the root, destroys its children and disposes every
 * queued item, while Hide only deactivates the root.
 */
using ETModel;
using UnityEngine;
using System.Collections.Generic;

namespace ETHotfix
{
    [ObjectSystem]
    public class AwardPoolComponentAwakeSystem : AwakeSystem<AwardPoolComponent>
    {
        public override void Awake(AwardPoolComponent self)
        {
            self.Awake();
        }
    }

    [HideInHierarchy]
    public class AwardPoolComponent : Component
    {
        /// <summary>
        /// Items recycled through RecycleZhuanPan wait here until GetZhuanPan hands them out again;
        /// Init and Dispose dispose and clear them.
        /// </summary>
        private readonly Queue<ZhuanPanItem> cached_zhuanpan_queue = new Queue<ZhuanPanItem>();
        private readonly Queue<RibbonItem> cached_ribbon_queue = new Queue<RibbonItem>();

        private Transform trans;

        /// <summary>
        /// Sort value for the next shown item; it rises by one on each Play call, so two items
        /// shown in a row get ZhuanPan_Di + 1 and ZhuanPan_Di + 2.
        /// </summary>
        public int CurrentIndex;
        /// <summary>
        /// Number of items handed out by the Play methods and not yet recycled; reaching zero
        /// resets CurrentIndex.
        /// </summary>
        private int CurrentCount;

        public void Awake()
        {
            // Requires the parent to be an InGameCannon whose transform has an "Award_Pool" child;
            // every item created later is parented under it.
            this.GameObject = this.GetParent<InGameCannon>().Transform.Find("Award_Pool").gameObject;
            this.GameObject.AddComponent<ComponentView>().Component = this;
            trans = this.GameObject.transform;

            CurrentIndex = FishSortOrder.ZhuanPan_Di;
            CurrentCount = 0;
        }

        public void PlayZhuanPan(InfoGetBigFishEffect info)
        {
            // Both counters rise before Show, so the item receives the new, higher index.
            CurrentIndex++;
            CurrentCount++;
            GetZhuanPan().Show(info, CurrentIndex);
        }
        public void PlayRibbon(InfoRibbon info)
        {
            CurrentIndex++;
            CurrentCount++;
            GetRibbon().Show(info, CurrentIndex);
        }

        public ZhuanPanItem GetZhuanPan()
        {
            if (cached_zhuanpan_queue.Count > 0)
            {
                return cached_zhuanpan_queue.Dequeue();
            }

            return CreateZhuanPan();
        }

        private ZhuanPanItem CreateZhuanPan()
        {
            // When the asset is not available this returns null instead of a new item.
            bool success = Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishAwardBundleName, "ZhuanPan_Item", out UnityEngine.Object assetObj);
            if (success)
            {
                // Spawned at world position (6000, 6000, 6000) with zero rotation as a child of
                // the pool root, then its local scale is set to one explicitly.
                GameObject gameObject = UnityEngine.Object.Instantiate(assetObj, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), trans) as GameObject;
                gameObject.transform.localScale = Vector3.one;
                return ComponentFactory.Create<ZhuanPanItem, GameObject, AwardPoolComponent>(gameObject, this);
            }
            return null;
        }

        public void RecycleZhuanPan(ZhuanPanItem item)
        {
            if (item != null)
            {
                // Example: with three items shown, recycling all three takes CurrentCount from 3
                // to 0 and only the last one resets CurrentIndex to ZhuanPan_Di; a null item
                // changes nothing.
                CurrentCount--;
                cached_zhuanpan_queue.Enqueue(item);
                if (CurrentCount == 0)
                {
                    CurrentIndex = FishSortOrder.ZhuanPan_Di;
                }
            }
        }

        public RibbonItem GetRibbon()
        {
            if (cached_ribbon_queue.Count > 0)
            {
                return cached_ribbon_queue.Dequeue();
            }

            return CreateRibbon();
        }

        /// <summary>
        /// Same steps as CreateZhuanPan with the "Ribbon_Item" asset; being public, it builds a
        /// ribbon outside the queue and without touching CurrentCount.
        /// </summary>
        public RibbonItem CreateRibbon()
        {
            bool success = Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishAwardBundleName, "Ribbon_Item", out UnityEngine.Object assetObj);
            if (success)
            {
                GameObject gameObject = UnityEngine.Object.Instantiate(assetObj, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), trans) as GameObject;
                gameObject.transform.localScale = Vector3.one;
                return ComponentFactory.Create<RibbonItem, GameObject, AwardPoolComponent>(gameObject, this);
            }
            return null;
        }
        public void RecycleRibbon(RibbonItem item)
        {
            if (item != null)
            {
                CurrentCount--;
                cached_ribbon_queue.Enqueue(item);
                if (CurrentCount == 0)
                {
                    CurrentIndex = FishSortOrder.ZhuanPan_Di;
                }
            }
        }

        public void Hide()
        {
            this.GameObject.SetActive(false);
        }

        public void Init()
        {
            this.GameObject.SetActive(true);
            // Object.Destroy takes effect at the end of the frame, so childCount stays the same
            // during the loop and every child is reached by index.
            for (int i = 0; i < trans.childCount; i++)
            {
                UnityEngine.Object.Destroy(trans.GetChild(i).gameObject);
            }
            // The queued items are disposed and both queues emptied, so later Get calls build
            // fresh items from the bundle.
            foreach (ZhuanPanItem item in cached_zhuanpan_queue)
            {
                item.Dispose();
            }
            foreach (RibbonItem item in cached_ribbon_queue)
            {
                item.Dispose();
            }
            cached_zhuanpan_queue.Clear();
            cached_ribbon_queue.Clear();
        }

        public override void Dispose()
        {
            // Later calls return early once the component is disposed.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            foreach (ZhuanPanItem item in cached_zhuanpan_queue)
            {
                item.Dispose();
            }
            foreach (RibbonItem item in cached_ribbon_queue)
            {
                item.Dispose();
            }
            cached_zhuanpan_queue.Clear();
            cached_ribbon_queue.Clear();
        }
    }
}
