/*
 * Pools HuoniaogongBullet entities in one shared queue of idle bullets plus an active list for
 * each seat. GetBullet dequeues a bullet, or instantiates "bullet_huoniaogong" from its bundle
 * under BulletPool, and records it under the given seat. RecycleBullet, called by the bullet
 * itself, removes it from the list for its own PlayerPos, resets it and queues it. Awake must run
 * first to create the four seat lists. Dispose disposes both active and idle bullets.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using ETModel;
using System;

namespace ETHotfix
{
	[ObjectSystem]
	public class HuoniaogongBulletComponentAwakeSystem : AwakeSystem<HuoniaogongBulletComponent>
	{
		public override void Awake (HuoniaogongBulletComponent self)
		{
			self.Awake ();
		}
	}

	/// <summary>
	/// 火鸟子弹
	/// </summary>
	public class HuoniaogongBulletComponent : Component
	{
		private FishPrefabManagerComponent fishPrefabManagerComponent;

		public void Awake ()
		{
			fishPrefabManagerComponent = Game.Scene.GetComponent<FishPrefabManagerComponent> ();

			active_bullets_dict[EPlayerPosition.left_bottom] = new List<HuoniaogongBullet>();
			active_bullets_dict[EPlayerPosition.left_up] = new List<HuoniaogongBullet>();
			active_bullets_dict[EPlayerPosition.right_bottom] = new List<HuoniaogongBullet>();
			active_bullets_dict[EPlayerPosition.right_up] = new List<HuoniaogongBullet>();
		}

		/// <summary>
		/// Unlike BulletComponent.GetBullet, this applies no cap on bullets per seat.
		/// </summary>
		public HuoniaogongBullet GetBullet (EPlayerPosition playerPos)
		{
			try
			{
				HuoniaogongBullet bullet;
				if (cached_bullet.Count > 0)
				{
					bullet = cached_bullet.Dequeue ();
				}
				else
				{
					bullet = CreateBullet ();
					if (bullet == null)
					{
						return null;
					}
				}
				// The seat given here should match the StartPlayerPos later passed to Play,
				// because recycling removes the bullet from the list for bullet.PlayerPos.
				active_bullets_dict[playerPos].Add (bullet);
				return bullet;
			}
			catch (Exception ex)
			{
				// This catch handles a seat that Awake did not seed: it logs the seat and returns
				// null.
				Log.Error ("pos:" + playerPos);
				Log.Error (ex.ToString ());
			}
			return null;
		}

		public HuoniaogongBullet CreateBullet ()
		{
			UnityEngine.Object bulletObj;
			// 资源未加载不进行创建
			if (Game.Scene.GetComponent<ResourcesComponent> ().TryGetAsset (FishHelper.HuoniaogongBulletBundleName, "bullet_huoniaogong", out bulletObj))
			{
				GameObject bullet = UnityEngine.Object.Instantiate (bulletObj, Vector3.one * 3000f, Quaternion.Euler (Vector3.zero), fishPrefabManagerComponent.BulletPool) as GameObject;
				bullet.transform.localScale = Vector3.one;
				return ComponentFactory.Create<HuoniaogongBullet, GameObject> (bullet);
			}
			Log.Error ("the bullet HuoniaogongBullet is not exit!");
			return null;
		}
		// 回收子弹
		public void RecycleBullet (HuoniaogongBullet bullet)
		{
			// Recycle only a bullet that has been played. PlayerPos reads MoveInfo, which
			// ResetBullet clears afterwards.
			EPlayerPosition playerPos = bullet.PlayerPos;
			active_bullets_dict[playerPos].Remove (bullet);
			// 重置
			bullet.ResetBullet ();
			// 回收
			cached_bullet.Enqueue (bullet);
		}

		public override void Dispose ()
		{
			if (IsDisposed)
			{
				return;
			}
			base.Dispose ();

			foreach (var Bullet_items in active_bullets_dict.Values)
			{
				foreach (var Bullet in Bullet_items)
				{
					Bullet.Dispose ();
				}
			}
			foreach (var Bullet in cached_bullet)
			{
				Bullet.Dispose ();
			}
		}

		readonly Queue<HuoniaogongBullet> cached_bullet = new Queue<HuoniaogongBullet> ();
		readonly Dictionary<EPlayerPosition, List<HuoniaogongBullet>> active_bullets_dict = new Dictionary<EPlayerPosition, List<HuoniaogongBullet>> ();
	}
}
