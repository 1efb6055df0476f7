/*
 * Pools three kinds of bullet objects: ordinary bullets, Double_Bullet objects (one pool for each
 * side) and Range_Bullet objects. Each kind keeps a queue of idle instances and a record of active
 * ones. A Get method takes an idle instance, or instantiates the prefab from the bullet bundle
 * under BulletPool, and then records it as active. A RecycleBullet overload removes a bullet from
 * its active record, resets it and queues it again. Awake must run before any Get or Recycle call,
 * because those methods index the lists and queues it creates without checking. Dispose disposes
 * every bullet held in any cache or active record.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using ETModel;
using System;

namespace ETHotfix
{
	public class BulletComponent : Component
	{
		/// <summary>
		/// Holds BulletPool, which is the parent transform of every bullet this component
		/// instantiates.
		/// </summary>
		private FishPrefabManagerComponent fishPrefabManagerComponent;

		public void Awake ()
		{
			fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent> ();

			// Only these four seats get lists. GetBullet and RecycleBullet index this dictionary
			// directly, so any other seat throws KeyNotFoundException; GetBullet catches it and
			// logs it.
			active_bullets_dict[EPlayerPosition.left_bottom] = new List<Bullet>();
			active_bullets_dict[EPlayerPosition.left_up] = new List<Bullet>();
			active_bullets_dict[EPlayerPosition.right_bottom] = new List<Bullet>();
			active_bullets_dict[EPlayerPosition.right_up] = new List<Bullet>();

			// Both double-bullet sides are seeded here. Ordinary bullet queues are created later
			// in GetBullet, one for each EBulletType, on first request.
			cached_double_bullet_dict[EDouble_BulletType.Bullet_Left] = new Queue<Double_Bullet>();
			cached_double_bullet_dict[EDouble_BulletType.Bullet_Right] = new Queue<Double_Bullet>();

			active_double_bullet_dict[EDouble_BulletType.Bullet_Left] = new List<Double_Bullet> ();
			active_double_bullet_dict[EDouble_BulletType.Bullet_Right] = new List<Double_Bullet> ();

			// Runs the warm-up coroutine started by InitBullet, so InitBullet needs Awake to have
			// run first.
			CoroutineManager = this.GameObject.AddComponent<CoroutineManager>();
		}

		// 全局使用的CoroutineManager
		public CoroutineManager CoroutineManager { get; private set; }

		public void InitBullet ()
		{
			CoroutineManager.StartCoroutine (CreateInitCoin ());
		}

		IEnumerator CreateInitCoin ()
		{
			// Two passes of five make ten Range_Bullet objects. The yield return null splits the
			// instantiation across two frames.
			for (int j = 0; j < 2; j++)
			{
				for (var i = 0; i < 5; i++)
				{
					Range_Bullet bullet = CreateRangeBullet ();
					// The bullet is added only so that RecycleBullet has an entry to remove. After
					// each recycle the active list is back to its earlier state, and the bullet is
					// idle in the cache.
					active_range_bullet_list.Add (bullet);
					this.RecycleBullet (bullet);
				}
				yield return null;
			}
		}

		/// <summary>
		/// Reuses a cached area shot when one exists; otherwise it creates one, which returns null
		/// while the asset is not loaded; that null is returned without going into the active list.
		/// </summary>
		public Range_Bullet GetRangeBullet ()
		{
			Range_Bullet bullet;
			// The queue is FIFO, so the bullet recycled earliest is reused first.
			if (cached_range_bullet_quque.Count > 0)
			{
				bullet = cached_range_bullet_quque.Dequeue ();
			}
			else
			{
				bullet = CreateRangeBullet ();
				if (bullet == null)
				{
					return null;
				}
			}
			active_range_bullet_list.Add (bullet);
			return bullet;
		}

		public Range_Bullet CreateRangeBullet ()
		{
			UnityEngine.Object bulletObj;
			// 资源未加载不进行创建
			if (Game.Scene.GetComponent<ResourcesComponent> ().TryGetAsset (FishHelper.BulletBundleName, "Bullet_Range", out bulletObj))
			{
				// The new object is placed at 3000 on every axis until its user positions it. Its
				// local scale is then forced to one, whatever the prefab's own scale is.
				GameObject bullet = UnityEngine.Object.Instantiate (bulletObj, Vector3.one * 3000f, Quaternion.Euler (Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject;
				bullet.transform.localScale = Vector3.one;
				// ComponentFactory.Create wraps the GameObject in a new Range_Bullet entity and
				// runs its awake system with that object.
				return ComponentFactory.Create<Range_Bullet, GameObject> (bullet);
			}
			return null;
		}

		/// <summary>
		/// 双排子弹Get
		/// </summary>
		/// <returns>The double bullet.</returns>
		/// <param name="bulletType">Bullet type.</param>
		public Double_Bullet GetDoubleBullet (EDouble_BulletType bulletType)
		{
			try
			{
				// A side missing from the dictionary throws here; the catch below logs the side
				// and returns null.
				List<Double_Bullet> active_bullets = active_double_bullet_dict[bulletType];

				Queue<Double_Bullet> cached_bullets;
				Double_Bullet bullet;
				// Awake seeds both sides, so the else branch applies only to a type that Awake did
				// not seed. No queue is created for it here.
				if (cached_double_bullet_dict.TryGetValue (bulletType, out cached_bullets))
				{
					if (cached_bullets.Count > 0)
					{
						bullet = cached_bullets.Dequeue ();
					}
					else
					{
						bullet = CreateDoubleBullet (bulletType);
					}
				}
				else
				{
					bullet = CreateDoubleBullet (bulletType);
				}
				// A null result means the prefab asset is not loaded, and nothing is recorded as
				// active.
				if (bullet == null)
				{
					return null;
				}

				active_bullets.Add (bullet);
				return bullet;
			}
			catch (Exception ex)
			{
				Log.Error ("bulletType:" + bulletType);
				Log.Error (ex.ToString ());
			}
			return null;
		}

		public Double_Bullet CreateDoubleBullet (EDouble_BulletType bulletType)
		{
			UnityEngine.Object bulletObj;
			// 资源未加载不进行创建
			if (Game.Scene.GetComponent<ResourcesComponent> ().TryGetAsset (FishHelper.BulletBundleName, bulletType.ToString (), out bulletObj))
			{
				GameObject bullet = UnityEngine.Object.Instantiate (bulletObj, Vector3.one * 3000f, Quaternion.Euler (Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject;
				bullet.transform.localScale = Vector3.one;
				return ComponentFactory.Create<Double_Bullet, GameObject, EDouble_BulletType> (bullet, bulletType);
			}
			Log.Error ("the bullet " + bulletType + " is not exit!");
			return null;
		}

		public Bullet GetBullet (EBulletType bulletType, EPlayerPosition playerPos)
		{
			try {
				List<Bullet> active_bullets = active_bullets_dict [playerPos];
				// 防止子弹过多
				if (active_bullets.Count > 14)
				{
					return null;
				}
				Bullet bullet;
				Queue<Bullet> cached_bullets;
				if (cached_bullet_dict.TryGetValue (bulletType, out cached_bullets)) {
					if (cached_bullets.Count > 0) {
						bullet = cached_bullets.Dequeue ();
					} else {
						bullet = CreateBullet (bulletType);
					}
				} else {
					// Creating the queue here lets RecycleBullet enqueue into
					// cached_bullet_dict[bullet.BulletType] for any type that has passed through
					// GetBullet.
					cached_bullet_dict [bulletType] = new Queue<Bullet> ();
					bullet = CreateBullet (bulletType);
				}
				if (bullet == null)
				{
					return null;
				}
				active_bullets.Add (bullet);
				return bullet;
			}
			catch (Exception ex)
			{
				Log.Error ("pos:" + playerPos);
				Log.Error (ex.ToString ());
			}
			return null;
		}

		public Bullet CreateBullet (EBulletType bulletType)
		{
			UnityEngine.Object bulletObj;
			// 资源未加载不进行创建
			if (Game.Scene.GetComponent<ResourcesComponent> ().TryGetAsset (FishHelper.BulletBundleName, bulletType.ToString (), out bulletObj))
			{
				GameObject bullet = UnityEngine.Object.Instantiate (bulletObj, Vector3.one * 3000f, Quaternion.Euler (Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject;
				bullet.transform.localScale = Vector3.one;
				// The third argument casts the same numeric value to ENetType. The net type paired
				// with each bullet type therefore depends on the two enums having matching values.
				return ComponentFactory.Create<Bullet, GameObject, EBulletType, ENetType> (bullet, bulletType, (ENetType)bulletType);
			}
			Log.Error ("the bullet " + bulletType + " is not exit!");
			return null;
		}
		// 回收子弹
		public void RecycleBullet (Bullet bullet)
		{
			// A bullet should be recycled only once. Remove just returns false for a bullet that
			// is not in the list, yet the bullet would still be reset and queued a second time.
			EPlayerPosition playerPos = bullet.PlayerPos;
			active_bullets_dict[playerPos].Remove (bullet);
			// 重置
			bullet.ResetBullet ();
			// 回收
			cached_bullet_dict[bullet.BulletType].Enqueue (bullet);
		}

		// 回收子弹
		public void RecycleBullet (Double_Bullet bullet)
		{
			// The bullet's own BulletType selects both the active list and the cache. Awake
			// creates these collections only for Bullet_Left and Bullet_Right.
			active_double_bullet_dict[bullet.BulletType].Remove (bullet);
			// 重置
			bullet.ResetBullet ();
			// 回收
			cached_double_bullet_dict[bullet.BulletType].Enqueue (bullet);
		}

		// 回收子弹
		public void RecycleBullet (Range_Bullet bullet)
		{
			// Range_Bullet objects share one cache and one active list, because they are not split
			// by seat or side.
			active_range_bullet_list.Remove (bullet);
			// 重置
			bullet.ResetBullet ();
			// 回收
			cached_range_bullet_quque.Enqueue (bullet);
		}

		public override void Dispose ()
		{
			// The IsDisposed guard makes repeated calls no-ops. base.Dispose runs before the
			// pooled bullets are disposed.
			if (IsDisposed)
			{
				return;
			}
			base.Dispose ();

			foreach (var Bullet_items in cached_bullet_dict.Values)
			{
				foreach (var Bullet in Bullet_items)
				{
					Bullet.Dispose ();
				}
			}

			foreach (var Bullet_items in active_bullets_dict.Values)
			{
				foreach (var Bullet in Bullet_items)
				{
					Bullet.Dispose ();
				}
			}

			foreach (var Bullet_items in cached_double_bullet_dict.Values)
			{
				foreach (var Bullet in Bullet_items)
				{
					Bullet.Dispose ();
				}
			}

			foreach (var Bullet_items in active_double_bullet_dict.Values)
			{
				foreach (var Bullet in Bullet_items)
				{
					Bullet.Dispose ();
				}
			}

			foreach (var Bullet in cached_range_bullet_quque)
			{
				Bullet.Dispose ();
			}

			foreach (var Bullet in active_range_bullet_list)
			{
				Bullet.Dispose ();
			}
		}

		/// <summary>
		/// Idle bullets are keyed by type and shared across seats, while active ones are keyed by
		/// seat. A bullet freed by one seat can therefore be handed to another.
		/// </summary>
		readonly Dictionary<EBulletType, Queue<Bullet>> cached_bullet_dict = new Dictionary<EBulletType, Queue<Bullet>> ();

		readonly Dictionary<EDouble_BulletType, Queue<Double_Bullet>> cached_double_bullet_dict = new Dictionary<EDouble_BulletType, Queue<Double_Bullet>> ();
		readonly Dictionary<EDouble_BulletType, List<Double_Bullet>> active_double_bullet_dict = new Dictionary<EDouble_BulletType, List<Double_Bullet>> ();

		readonly Dictionary<EPlayerPosition, List<Bullet>> active_bullets_dict = new Dictionary<EPlayerPosition, List<Bullet>> ();

		/// <summary>
		/// Holds the idle Range_Bullet objects, filled by InitBullet warm-up and by recycling.
		/// </summary>
		readonly Queue<Range_Bullet> cached_range_bullet_quque = new Queue<Range_Bullet> ();
		readonly List<Range_Bullet> active_range_bullet_list = new List<Range_Bullet> ();
	}
}
