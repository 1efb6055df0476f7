/*
 * Pools drop-goods effect objects: GetDrop_Goods reuses a queued instance or instantiates a new
 * one from the goods bundle, and Recycle returns an instance to the queue after resetting it. The
 * fish managers are looked up once in Awake. Dispose tears down only the instances currently
 * queued.
 */
using ETModel;
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;
using DG.Tweening;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class GoodsItemsPoolComponentpoolAwakeSystem : AwakeSystem<GoodsItemsPoolComponentpool>
	{
		public override void Awake(GoodsItemsPoolComponentpool self)
		{
			self.Awake();
		}
	}
	public class GoodsItemsPoolComponentpool : Component
	{
		private FishPrefabManagerComponent fishPrefabManager;
		private FishDropManagerComponent fishDropManager;
		public void Awake()
		{
			fishPrefabManager = Game.Scene.GetComponent<FishPrefabManagerComponent>();
			fishDropManager = Game.Scene.GetComponent<FishDropManagerComponent>();
		}
		private Queue<Drop_GoodsComponent> cach_dropGoods_queue = new Queue<Drop_GoodsComponent>();

		public Drop_GoodsComponent GetDrop_Goods()
		{
			if (cach_dropGoods_queue.Count > 0)
			{
				return cach_dropGoods_queue.Dequeue();
			}
			else
			{
				return CreateDrop_Goods();
			}
		}

		/// <summary>
		/// Returns null when the "Drop_Goods" asset is not loaded, so callers of GetDrop_Goods may
		/// get null. New instances are parented under the drop manager's item_Pool at a far-off
		/// position of 6000 on each axis.
		/// </summary>
		private Drop_GoodsComponent CreateDrop_Goods()
		{
			if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishGoodsBundleName,
				"Drop_Goods", out var obj))
			{
				var drop_goods = UnityEngine.Object.Instantiate(obj, Vector3.one * 6000,
					Quaternion.Euler(Vector3.zero), fishDropManager.item_Pool) as GameObject;
				drop_goods.transform.localScale = Vector3.one;

				return ComponentFactory.Create<Drop_GoodsComponent, GameObject>(drop_goods, false);
			}

			return null;
		}

		/// <summary>
		/// Null items are ignored. The item is queued before Reset runs.
		/// </summary>
		public void Recycle(Drop_GoodsComponent item)
		{
			if (item != null)
			{
				cach_dropGoods_queue.Enqueue(item);
				item.Reset();
			}
		}

		/// <summary>
		/// Only pooled items are disposed. Instances handed out and not yet recycled are left to
		/// their holders.
		/// </summary>
		public override void Dispose()
		{
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();

			foreach (var autoPlayGoods in cach_dropGoods_queue)
			{
				autoPlayGoods.Dispose();
			}

		}
	}
    /// <summary>
    /// Forwards the framework's awake call to ShowGoodsItemsComponent.Awake.
    /// </summary>
    [ObjectSystem]
    public class ShowGoodsItemsComponentAwakeSystem : AwakeSystem<ShowGoodsItemsComponent>
    {
        public override void Awake(ShowGoodsItemsComponent self)
        {
            self.Awake();
        }
    }
}
