/*
 * Pools net effects. FishNet instances sit in queues keyed by ENetType, and FishNet_RangBullet
 * instances sit in one queue with a counter that limits how many are out at once. A Get method
 * dequeues an idle instance, or instantiates the prefab named after the net type from the net
 * bundle under FishNetPool. A recycle method resets an instance and enqueues it. After Awake,
 * InitFishNet pre-creates twelve range nets spread over three frames. Dispose disposes the idle
 * FishNet instances in the queues keyed by ENetType.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishNetComponentAwakeSystem : AwakeSystem<FishNetComponent>
	{
		public override void Awake (FishNetComponent self)
		{
			self.Awake ();
		}
	}

	public class FishNetComponent : Component
	{
		private FishPrefabManagerComponent fishPrefabManagerComponent;
		private readonly Dictionary<ENetType, Queue<FishNet>> cached_fishnet_dict = new Dictionary<ENetType, Queue<FishNet>> ();
		private readonly Queue<FishNet_RangBullet> cached_range_bullet_queue = new Queue<FishNet_RangBullet> ();
		/// <summary>
		/// Counts range nets handed out and not yet recycled. GetRangeBulletFishNet refuses once
		/// the count exceeds 12, so at most 13 are out at once.
		/// </summary>
		private int CurrentRangeNetCount = 0;
		// 全局使用的CoroutineManager
		public CoroutineManager CoroutineManager { get; private set; }

		public void Awake ()
		{
			fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent> ();

			// Hosts the warm-up coroutine, so Awake must run before InitFishNet.
			CoroutineManager = this.GameObject.AddComponent<CoroutineManager> ();
		}

		public void InitFishNet ()
		{
			CoroutineManager.StartCoroutine (CreateInitFishNet ());
		}

		IEnumerator CreateInitFishNet ()
		{
			// Three frames of four nets each make twelve. Recycling them leaves the counter at
			// zero, because the recycle path only decrements a positive count.
			for (int i = 0; i < 3; i++)
			{
				for (int j = 0; j < 4; j++)
				{
					// If the asset is not loaded this returns null, and the recycle overload
					// ignores null.
					FishNet_RangBullet fishNet = CreatRangeBulletFishNet ();
					this.RecycleFishNet (fishNet);
				}
				yield return null;
			}
		}

		public FishNet_RangBullet GetRangeBulletFishNet ()
		{
			// With 13 nets out, the count is 13 and the call returns null; with 12 out, it is
			// raised to 13 and a net is returned.
			if (CurrentRangeNetCount > 12)
			{
				return null;
			}
			CurrentRangeNetCount++;

			if (cached_range_bullet_queue.Count > 0)
			{
				return cached_range_bullet_queue.Dequeue ();
			}
			else
			{
				return CreatRangeBulletFishNet ();
			}
		}

		/// <summary>
		/// 创建镇土塔
		/// </summary>
		/// <returns>The range bullet fish net.</returns>
		public FishNet_RangBullet CreatRangeBulletFishNet ()
		{
			UnityEngine.Object netObj;
			// 资源未加载不进行创建
			if (Game.Scene.GetComponent<ResourcesComponent> ().TryGetAsset (FishHelper.FishNetBundleName, ENetType.FishNet_RangBullet.ToString (), out netObj))
			{
				GameObject netEffec = UnityEngine.Object.Instantiate (netObj, Vector3.one * 3000f, Quaternion.Euler (Vector3.zero), fishPrefabManagerComponent.FishNetPool) as GameObject;
				netEffec.transform.localScale = Vector3.one;
				return ComponentFactory.Create<FishNet_RangBullet, GameObject> (netEffec);
			}
			Log.Error ("fish net :" + ENetType.FishNet_RangBullet + " is not exit!");
			return null;
		}

		public FishNet GetNet (ENetType netEffectType)
		{
			FishNet fishNet;
			Queue<FishNet> cached_fishnet;
			// Unlike the bullet pools, there is no active record. The caller holds the only
			// reference to a net until it is recycled.
			if (cached_fishnet_dict.TryGetValue (netEffectType, out cached_fishnet))
			{

				if (cached_fishnet.Count > 0)
				{
					fishNet = cached_fishnet.Dequeue ();
				}
				else
				{
					fishNet = CreateNet (netEffectType);
				}
			}
			else
			{
				cached_fishnet_dict[netEffectType] = new Queue<FishNet> ();
				// The queue is created before the first net of this type exists, so RecycleFishNet
				// can always enqueue nets that came through GetNet.
				fishNet = CreateNet (netEffectType);
			}
			return fishNet;
		}

		public FishNet CreateNet (ENetType netEffectType)
		{
			UnityEngine.Object netObj;
			// 资源未加载不进行创建
			if (Game.Scene.GetComponent<ResourcesComponent> ().TryGetAsset (FishHelper.FishNetBundleName, netEffectType.ToString (), out netObj))
			{
				GameObject netEffec = UnityEngine.Object.Instantiate (netObj, Vector3.one * 3000f, Quaternion.Euler (Vector3.zero), fishPrefabManagerComponent.FishNetPool) as GameObject;
				netEffec.transform.localScale = Vector3.one;
				// The current scene name is passed so that the net's Awake can choose how long it
				// stays shown.
				return ComponentFactory.Create<FishNet, GameObject, ENetType, string> (netEffec, netEffectType, Game.Scene.GetComponent<GameSceneComponent> ().CurrentGameScene);
			}
			Log.Error ("fish net :" + netEffectType + " is not exit!");
			return null;
		}

		public void RecycleFishNet (FishNet fishNet)
		{
			if (fishNet != null)
			{
				fishNet.ResetFishNet ();
				cached_fishnet_dict[fishNet.NetType].Enqueue (fishNet);
			}
		}

		/// <summary>
		/// 镇土塔回收
		/// </summary>
		/// <param name="fishNet">Fish net.</param>
		public void RecycleFishNet (FishNet_RangBullet fishNet)
		{
			if (fishNet != null)
			{
				fishNet.Reset ();
				// The floor at zero keeps the count from going negative when warm-up nets, which
				// were never counted, are recycled.
				if (CurrentRangeNetCount > 0)
				{
					CurrentRangeNetCount--;
				}
				cached_range_bullet_queue.Enqueue (fishNet);
			}
		}

		public override void Dispose ()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose ();

			foreach (var FishNet_items in this.cached_fishnet_dict.Values)
			{
				foreach (var FishNet in FishNet_items)
				{
					FishNet.Dispose ();
				}
			}
		}
	}
}
