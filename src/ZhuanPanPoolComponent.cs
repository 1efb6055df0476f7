/*
 * Pools three kinds of award popup for a cannon under its "Award_Pool" child: small wheels, big
 * wheels and wind fish, each in its own queue. Each Get method pops a cached item, or otherwise
 * instantiates one from the award bundle and returns null if the asset is missing. For each seat,
 * CurrentIndexList holds the sorting depth handed to the next wheel and CurrentCountList the
 * number of wheels on screen. Each Play call raises both values, with the depth capped, and each
 * wheel Recycle lowers the count, resetting the depth to ZhuanPan_Di when the count reaches zero,
 * so overlapping wheels stack above one another. Hide tears everything down and Init reactivates
 * the pool.
 */
using System.Collections.Generic;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class ZhuanPanPoolComponentAwakeSystem : AwakeSystem<ZhuanPanPoolComponent>
    {
        public override void Awake(ZhuanPanPoolComponent self)
        {
            self.Awake();
        }
    }

    public class ZhuanPanPoolComponent : Component
    {
        private readonly Queue<Hw_ZhuanPanItem> cached_zhuanpan_queue = new Queue<Hw_ZhuanPanItem>();
        private readonly Queue<Hw_BigZhuanPanItem> cached_big_zhuanpan_queue = new Queue<Hw_BigZhuanPanItem>();
        private readonly Queue<Hw_WindFishItem> cached_windFish_queue = new Queue<Hw_WindFishItem>();
        private Transform trans;

        /// <summary>
        /// Both lists are indexed by (int)EPlayerPosition and have four entries, so seat values
        /// must be 0 to 3.
        /// </summary>
        private List<int> CurrentIndexList;
        private List<int> CurrentCountList;

        public void Awake()
        {
            GameObject = GetParent<InGameCannon>().Transform.Find("Award_Pool").gameObject;
            GameObject.AddComponent<ComponentView>().Component = this;
            trans = GameObject.transform;
            CurrentIndexList = new List<int>() { FishSortOrder.ZhuanPan_Di, FishSortOrder.ZhuanPan_Di, FishSortOrder.ZhuanPan_Di, FishSortOrder.ZhuanPan_Di };
            CurrentCountList = new List<int>() { 0, 0, 0, 0 };
        }

        public void PlayBigZhuanPan(ZhuanPanInfo_Hw info)
        {
            // The depth rises by one for each new wheel until it reaches ZhuanPan_Score - 1, while
            // the count rises every time. The first wheel for a seat therefore gets ZhuanPan_Di+1.
            if (CurrentIndexList[(int)info.playerPosition] < FishSortOrder.ZhuanPan_Score - 1)
            {
                CurrentIndexList[(int)info.playerPosition]++;
            }
            CurrentCountList[(int)info.playerPosition]++;
            // GetBigZhuanPan returns null when the asset is missing, so the asset must be loadable
            // before this call.
            GetBigZhuanPan().Show(info, CurrentIndexList[(int)info.playerPosition]);
        }

        public void PlayWindFish(EPlayerPosition pos)
        {
            // Wind fish do not change a seat's count or depth.
            GetWindFish().Show(pos);
        }

        public Hw_ZhuanPanItem PlaySpecialZhuanPan(ZhuanPanInfo_Hw info)
        {
            if (CurrentIndexList[(int)info.playerPosition] < FishSortOrder.ZhuanPan_Score - 1)
            {
                CurrentIndexList[(int)info.playerPosition]++;
            }
            CurrentCountList[(int)info.playerPosition]++;
            var item = GetZhuanPan();
            // The item is returned so that the caller can feed it through AddScore and ResetValue.
            item.Show_Special(info, CurrentIndexList[(int)info.playerPosition]);
            return item;
        }
        #region 小转盘
        public Hw_ZhuanPanItem GetZhuanPan()
        {
            if (cached_zhuanpan_queue.Count > 0)
            {
                // A reused item keeps its GameObject, and Show_Special sets it up again.
                return cached_zhuanpan_queue.Dequeue();
            }
            return CreateZhuanPan();
        }

        private Hw_ZhuanPanItem CreateZhuanPan()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishAwardBundleName, "Hw_ZhuanPan_Item", out UnityEngine.Object asset))
            {
                // The object is created under the pool transform at a far-off position with its
                // scale reset to one; the item's own Awake hides it.
                GameObject obj = UnityEngine.Object.Instantiate(asset, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), trans) as GameObject;
                obj.transform.localScale = Vector3.one;
                // ComponentFactory.Create passes the object and this pool into
                // Hw_ZhuanPanItem.Awake.
                return ComponentFactory.Create<Hw_ZhuanPanItem, GameObject, ZhuanPanPoolComponent>(obj, this);
            }
            else
            {
                return null;
            }
        }

        public void RecycleZhuanPan(Hw_ZhuanPanItem item, EPlayerPosition playerPosition)
        {
            if (item != null)
            {
                // For example, with two wheels at ZhuanPan_Di+1 and ZhuanPan_Di+2, the first
                // recycle leaves a count of 1 and the depth at ZhuanPan_Di+2, so the next wheel
                // gets ZhuanPan_Di+3. Only when the count reaches zero does the depth go back to
                // ZhuanPan_Di.
                CurrentCountList[(int)playerPosition]--;
                cached_zhuanpan_queue.Enqueue(item);
                if (CurrentCountList[(int)playerPosition] == 0)
                {
                    CurrentIndexList[(int)playerPosition] = FishSortOrder.ZhuanPan_Di;
                }
            }
        }
        #endregion
        #region 大转盘
        public Hw_BigZhuanPanItem GetBigZhuanPan()
        {
            if (cached_big_zhuanpan_queue.Count > 0)
            {
                return cached_big_zhuanpan_queue.Dequeue();
            }
            return CreateBigZhuanPan();
        }

        private Hw_BigZhuanPanItem CreateBigZhuanPan()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishAwardBundleName, "Hw_Big_ZhuanPan_Item", out UnityEngine.Object asset))
            {
                GameObject obj = UnityEngine.Object.Instantiate(asset, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), trans) as GameObject;
                obj.transform.localScale = Vector3.one;
                return ComponentFactory.Create<Hw_BigZhuanPanItem, GameObject, ZhuanPanPoolComponent>(obj, this);
            }
            else
            {
                return null;
            }
        }

        public void RecycleZhuanPan(Hw_BigZhuanPanItem item, EPlayerPosition playerPosition)
        {
            if (item != null)
            {
                // Big wheels share the same per-seat count and depth as small wheels.
                CurrentCountList[(int)playerPosition]--;
                cached_big_zhuanpan_queue.Enqueue(item);
                if (CurrentCountList[(int)playerPosition] == 0)
                {
                    CurrentIndexList[(int)playerPosition] = FishSortOrder.ZhuanPan_Di;
                }
            }
        }
        #endregion
        #region 小福鱼
        public Hw_WindFishItem GetWindFish()
        {
            if (cached_windFish_queue.Count > 0)
            {
                return cached_windFish_queue.Dequeue();
            }
            return CreateWindFish();
        }

        private Hw_WindFishItem CreateWindFish()
        {
            if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishAwardBundleName, "Hw_WindFish", out UnityEngine.Object asset))
            {
                GameObject obj = UnityEngine.Object.Instantiate(asset, Vector3.one * 6000, Quaternion.Euler(Vector3.zero), trans) as GameObject;
                obj.transform.localScale = Vector3.one;
                return ComponentFactory.Create<Hw_WindFishItem, GameObject, ZhuanPanPoolComponent>(obj, this);
            }
            else
            {
                return null;
            }
        }

        public void RecycleZhuanPan(Hw_WindFishItem item)
        {
            if (item != null)
            {
                cached_windFish_queue.Enqueue(item);
                // The wind fish item is reset after it has been queued for reuse.
                item.Reset();
            }
        }
        #endregion
        public void Hide()
        {
            GameObject.SetActive(false);
            // The counts for all four seats return to zero.
            CurrentCountList = new List<int>() { 0, 0, 0, 0 };
            for (int i = 0; i < trans.childCount; i++)
            {
                // Every child object under the pool transform is destroyed, and the cached
                // entities are then disposed and the queues cleared.
                UnityEngine.Object.Destroy(trans.GetChild(i).gameObject);
            }
            foreach (var item in cached_zhuanpan_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_big_zhuanpan_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_windFish_queue)
            {
                item.Dispose();
            }
            cached_zhuanpan_queue.Clear();
            cached_big_zhuanpan_queue.Clear();
            cached_windFish_queue.Clear();
        }

        public void Init()
        {
            // Makes the pool visible again after Hide; the queues refill on demand.
            GameObject.SetActive(true);
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            // The base disposal runs first, and the cached items are disposed and the queues
            // cleared afterwards.
            base.Dispose();
            foreach (var item in cached_zhuanpan_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_big_zhuanpan_queue)
            {
                item.Dispose();
            }
            foreach (var item in cached_windFish_queue)
            {
                item.Dispose();
            }
            cached_zhuanpan_queue.Clear();
            cached_big_zhuanpan_queue.Clear();
            cached_windFish_queue.Clear();
        }
    }
}
