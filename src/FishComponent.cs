/*
 * Keeps a pool of fish objects and tracks which fish are active. GetFish takes a fish from the
 * queue for its type, or builds one through CreateFish, and records it by instance id and under
 * its type. RecycleFish puts it back in the queue and removes it from both records. The query
 * methods scan the active fish by type id, array type or distance in FishPool local space. The
 * entry sequences turn off colliders, then speed fish up and recycle those that cannot be sped.
 * Awake must run before any other call, because it sets the prefab manager and the
 * CoroutineManager.
 */
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using System;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	//捕鱼的生成控制组件
	public class FishComponent : Component
	{
		/// <summary>
		/// Set in Awake from the scene. It gives the FishPool parent for new fish and the pool
		/// transforms used to convert positions.
		/// </summary>
		private FishPrefabManagerComponent fishPrefabManagerComponent;

		// 缓存池中的鱼，key是鱼id
		private readonly Dictionary<int, Queue<Fish>> cached_fish_dict = new Dictionary<int, Queue<Fish>>();
		// 激活的鱼，key是鱼的唯一id
		private readonly Dictionary<long, Fish> active_fish_dict = new Dictionary<long, Fish>();
		// 激活的鱼，key是鱼类型
		private readonly Dictionary<int, List<long>> active_id2fish_dict = new Dictionary<int, List<long>>();

		/// <summary>
		/// Added to this component's GameObject in Awake. Dispose stops all coroutines running on
		/// it.
		/// </summary>
		public CoroutineManager CoroutineManager { get; private set; }

		public void Awake()
		{
			CoroutineManager = GameObject.AddComponent<CoroutineManager>();

			fishPrefabManagerComponent =Game.Scene.GetComponent<FishPrefabManagerComponent>();

			FishComming_RecycleFish_List = new List<Fish>();
		}

		/// <summary>
		/// 克隆一个活动的鱼出来
		/// </summary>
		public Fish GetCloneFish(long instanceId)
		{
			// Builds a copy of an active fish of the same type. The copy is not added to either
			// active dictionary. The result is null when the instance id is unknown, when the
			// source has no FishInfo, or when no queue yet exists for the type.
			Fish fish = null;

			if (active_fish_dict.TryGetValue(instanceId, out Fish activeFish))
            {
				if (activeFish.FishInfo != null)
				{
					int fishId = (int)activeFish.FishInfo.FishBase.Id;
					// A queue for a type is only created by GetFish, so with no queue the result
					// stays null.
					if (cached_fish_dict.TryGetValue(fishId, out Queue<Fish> fishQueue))
					{
						if (fishQueue.Count > 0)
						{
							fish = fishQueue.Dequeue();
						}
						else
						{
							fish = CreateFish(fishId);
							// Only a newly created fish gets the class component. A dequeued fish
							// keeps the components it already has, and a classType of "*" means no
							// component is added.
							if (fish != null && !activeFish.FishInfo.FishBase.classType.Equals("*"))
							{
								Type comType = Type.GetType("ETHotfix." + activeFish.FishInfo.FishBase.classType);
								if (fish.GetComponent(comType) == null)
								{
									fish.AddComponent(comType);
								}
							}
						}
					}
				}

				if (fish != null)
				{
					// The copy gets 0 as its first InfoFish argument and null as its third, with
					// the source's FishBase and Odds and the source transform.
					InfoFish infoFish = new InfoFish(0, activeFish.FishInfo.FishBase, null, activeFish.FishInfo.Odds);
					fish.SetCloneFishInfo(infoFish, activeFish.Transform);
				}
			}

			return fish;
		}

		/// <summary>
		/// 获得一个活动的鱼
		/// </summary>
		public Fish GetFish(int fishId, long instanceId)
		{
			Fish fish;
			// The first request for a type creates its empty queue. RecycleFish later relies on
			// that queue, since it indexes cached_fish_dict without checking.
			if (cached_fish_dict.TryGetValue(fishId, out Queue<Fish> queue))
			{				
				if (queue.Count > 0)
				{
					fish = queue.Dequeue();
				}
				else
				{
					fish = CreateFish(fishId);
				}
			}
			else
			{
				cached_fish_dict[(int)fishId] = new Queue<Fish>();
				fish = CreateFish(fishId);
			}

			// If creation fails, null is returned before anything is recorded, so the instance id
			// stays untracked.
			if (fish == null)
			{
				return null;
			}

			// For a duplicate instance id the earlier fish stays mapped, but the new fish is still
			// returned.
			if (!active_fish_dict.ContainsKey(instanceId))
			{
				active_fish_dict.Add(instanceId, fish);
			}

			if (!active_id2fish_dict.ContainsKey((int)fishId))
			{
				active_id2fish_dict[fishId] = new List<long>();
			}

			active_id2fish_dict[fishId].Add(instanceId);

			return fish;
		}

		//创建鱼
		private Fish CreateFish(int id)
		{
			try
			{
            // Tries each bundle in FishHelper.FishBundleName in order and uses the first that
            // holds an asset named fish plus the id. For example, id 7 looks for "fish7".
            for (int i = 0; i < FishHelper.FishBundleName.Count; i++)
            {
					if (Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset(FishHelper.FishBundleName[i], $"fish{id}", out UnityEngine.Object asset))
					{
						// Placed under FishPool at world position (3000, 3000, 3000) with no
						// rotation, and its local scale is then reset to one.
						var fishGo = UnityEngine.Object.Instantiate(asset, Vector3.one * 3000, Quaternion.Euler(Vector3.zero), fishPrefabManagerComponent.FishPool) as GameObject;
						fishGo.transform.localScale = Vector3.one;
						return ComponentFactory.Create<Fish, UnityEngine.GameObject>(fishGo, false);
					}
            }				
			}
			catch (Exception error)
			{
				// After an exception, control falls through to the not-found log below, so one
				// failure logs two errors and returns null.
				Log.Error($"CreateFish 异常 fishid：{id}---" + error);
			}

			Log.Error($"CreateFish 不存在 fishid：{id}");
			return null;
		}

		/// <summary>
		/// 回收一个活动的鱼
		/// </summary>
		public void RecycleFish(Fish fish)
		{
			// A fish without FishInfo gets no pool bookkeeping, only ResetFish.
			var fish_info = fish.FishInfo;
			if (fish_info != null)
			{
				// This needs the queue for the type to exist already, which GetFish creates.
				cached_fish_dict[(int)fish_info.FishBase.Id].UniqueEnqueue(fish);
				// An instance id of 0 is not removed from the active dictionaries; the fish is
				// only enqueued.
				if (fish_info.FishInstanceID != 0)
				{
					active_fish_dict.Remove(fish_info.FishInstanceID);
					if (active_id2fish_dict.TryGetValue((int)fish_info.FishBase.Id, out List<long> list))
					{
						list.Remove(fish_info.FishInstanceID);
					}
				}
			}

			// The reset runs after the bookkeeping, so the FishInfo read above is still the one
			// from before the reset.
			fish.ResetFish();
		}

		/// <summary>
		/// 获取碰撞池子内的位置
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public Vector3 GetColliderPos(Vector3 pos)
		{
			// Converts a world position into EffectPool local space.
			return fishPrefabManagerComponent.EffectPool.InverseTransformPoint(pos);
		}

		/// <summary>
		/// 获取碰撞中心点池子内的位置
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public Vector3 GetCenterPos(Vector3 pos)
		{
			return fishPrefabManagerComponent.GoodsPool.InverseTransformPoint(pos);
		}

		/// <summary>
		/// 获取得分显示点池子内的位置
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public Vector3 GetScorePos(Vector3 pos)
		{
			return fishPrefabManagerComponent.ScorePool.InverseTransformPoint(pos);
		}
		/// <summary>
		/// FishComming_Water fills this list and FishComming_RecycleFish consumes it, so call them
		/// in that order.
		/// </summary>
		private List<Fish> FishComming_RecycleFish_List;

        public void FishComming_Water()
        {
			// The list is replaced on every call, so a second call drops the fish gathered by the
			// first.
			FishComming_RecycleFish_List = new List<Fish>();

			// The same set of fish that is about to be sped up loses its colliders first.
			DisableActiveFishCollider_Water();
			// Looping over a copy of the keys keeps the loop valid even if recycling removes
			// entries. TryGetValue skips keys that are already gone.
			Queue<long> queue = new Queue<long>(active_fish_dict.Keys);
			while (queue.Count > 0)
			{
				if (active_fish_dict.TryGetValue(queue.Dequeue(), out Fish fish))
				{
                    // Skips fish without info, fish flagged IsDieBeforeRecycle, and type ids 1000
                    // and 110.
                    if (fish.FishInfo != null && !fish.IsDieBeforeRecycle && fish.FishInfo.FishBase.Id != 1000 && fish.FishInfo.FishBase.Id != 110)
                    {
						// When Speed returns false the fish is recycled at once. When it returns
						// true the fish is kept for FishComming_RecycleFish.
						if (!fish.Speed(10f))
						{
							fish.RecycleFish();
						}
						else
						{
							FishComming_RecycleFish_List.Add(fish);
						}
					}
				}
			}
		}

        public void FishComming_RecycleFish()
        {
			for (int i = 0; i < FishComming_RecycleFish_List.Count; i++)
			{
				{
					// State is checked again because it may change between the two calls. The list
					// is not cleared afterwards.
					if (FishComming_RecycleFish_List[i].FishInfo != null && !FishComming_RecycleFish_List[i].IsDieBeforeRecycle)
					{
						FishComming_RecycleFish_List[i].RecycleFish();
					}
				}
			}
		}

		/// <summary>
		/// 禁用进场所有鱼的碰撞体
		/// </summary>
		private void DisableActiveFishCollider_Water()
		{
			foreach (var fish in active_fish_dict.Values)
			{
				if (fish.FishInfo != null && !fish.IsDieBeforeRecycle && fish.FishInfo.FishBase.Id != 1000 && fish.FishInfo.FishBase.Id != 110)
				{
					fish.EnableCollider(false);
				}
			}
		}

		/// <summary>
		/// 所有鱼群进场
		/// </summary>
		public IEnumerator FishComming()
		{
			// Excludes type ids 21, 60, 70, 50 and 1000. The collider pass does not check
			// IsDieBeforeRecycle, so dying fish of other types lose their colliders but are not
			// sped up.
			DisableActiveFishCollider();
			Queue<long> queue = new Queue<long>(active_fish_dict.Keys);

			Fish fish = null;

			while (queue.Count > 0)
			{
				if (active_fish_dict.TryGetValue(queue.Dequeue(), out fish))
				{
					if (fish.FishInfo != null && fish.FishInfo.FishBase.Id != 21 && 
						fish.FishInfo.FishBase.Id != 60 &&
						fish.FishInfo.FishBase.Id != 70 &&
					!fish.IsDieBeforeRecycle && fish.FishInfo.FishBase.Id != 1000 && fish.FishInfo.FishBase.Id != 50)
					{
						if (!fish.Speed(10f))
						{
							fish.RecycleFish();
						}
					}
				}
			}

			// Waits 2.4 unscaled seconds, so Time.timeScale has no effect on it. Fish that were
			// sped up are not recycled here.
			yield return new WaitForSecondsRealtime(2.4f);
		}

		/// <summary>
		/// 禁用进场所有鱼的碰撞体
		/// </summary>
		private void DisableActiveFishCollider()
		{
			foreach (var fish in active_fish_dict.Values)
			{
				if (fish.FishInfo != null && fish.FishInfo.FishBase.Id != 21 && 
					fish.FishInfo.FishBase.Id != 60 &&
					fish.FishInfo.FishBase.Id != 1000 &&
					fish.FishInfo.FishBase.Id != 70 && fish.FishInfo.FishBase.Id != 50 )
				{
					fish.EnableCollider(false);
				}
			}
		}

		/// <summary>
		/// 判断对应类型的可锁定鱼是否存在
		/// </summary>
		public bool IsHaveLockFish(int fishId, EFishArrayType fishArrayType)
		{
			// An array type of 0 matches on exact FishBase.Id. Any other value matches on
			// FishBase.fishArrayType.
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);

				if (fishArrayType == 0)
				{
					if (s != null && s.IsCanHit && s.FishInfo.FishBase.Id == fishId)
					{
						return true;
					}
				}
				else
				{
					if (s != null && s.IsCanHit && s.FishInfo.FishBase.fishArrayType == (int)fishArrayType)
					{
						return true;
					}
				}

			}

			return false;
		}

		/// <summary>
		/// 获得一条可指定条件的活动中的鱼
		/// </summary>
		public Fish GetLockFish(int fishId, EFishArrayType fishArrayType)
		{
			List<Fish> list = new List<Fish>();
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (fishArrayType == 0)
				{
					if (s != null && s.IsCanHit && s.FishInfo.FishBase.Id == fishId)
					{
						list.Add(s);
					}
				}
				else
				{
					if (s != null && s.IsCanHit && s.FishInfo.FishBase.fishArrayType == (int)fishArrayType)
					{
						list.Add(s);
					}
				}
			}

			if (list.Count > 0)
			{
				// The int overload of Random.Range excludes its upper bound, so with 3 candidates
				// the index is 0, 1 or 2.
				return list.ElementAt(UnityEngine.Random.Range(0, list.Count));
			}

			return null;
		}

		/// <summary>
		/// 获得一条活动中的鱼
		/// </summary>
		public Fish GetLockFish(int fishId)
		{
			List<long> fishInstanceIds;
			// Returns null when the type has no list or an empty list.
			if (active_id2fish_dict.TryGetValue(fishId, out fishInstanceIds))
			{
				if (fishInstanceIds.Count > 0)
				{
					var instanceId_index = RandomHelper.RandomNumber(0, fishInstanceIds.Count);
					// An id in the type list that is no longer in active_fish_dict gives null.
					if (active_fish_dict.TryGetValue(fishInstanceIds[instanceId_index], out Fish fish))
					{
						return fish;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// 获得一条活动中的鱼
		/// </summary>
		public Fish GetActiveFish(long fishInstanceId)
		{
			if (active_fish_dict.TryGetValue(fishInstanceId, out Fish fish))
			{
				return fish;
			}

			return null;
		}

		/// <summary>
		/// 获得所有活动中的鱼
		/// </summary>
		public IEnumerable<long> GetActiveFishIdsByType(int fishId)
		{
			List<long> fishInstanceIds = new List<long>();
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				// Only effective, visible fish of exactly this type id count. Their instance ids
				// are returned, not the fish.
				if (s.IsEffective && s.IsVisible && s.FishInfo.FishBase.Id == fishId)
				{
					fishInstanceIds.Add(s.FishInfo.FishInstanceID);
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// True for array types up to 2, which includes 0 and negatives, and for 100 and 101. For
		/// example, 2 gives true and 3 gives false.
		/// </summary>
		private bool IsCanBoomDie(int arrayType)
		{
			if (arrayType <= 2 ||
							arrayType == 101 ||
							arrayType == 100)
			{
				return true;
			}
			return false;
		}

		private bool SelectFish(Fish fish)
		{
			// True for ids below 42 other than 19 and 20. For example, 41 gives true and 42 gives
			// false.
			if (fish.FishInfo.FishBase.Id != 19 && fish.FishInfo.FishBase.Id != 20
					&& fish.FishInfo.FishBase.Id < 42)
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// 获得所有活动中的鱼
		/// </summary>
		public IEnumerable<long> GetActiveFishIdsByJixieniao()
		{
			List<long> fishInstanceIds = new List<long>();
			for(int i=0;i< active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && IsCanBoomDie(s.FishInfo.FishBase.fishArrayType))
				{
					fishInstanceIds.Add(s.FishInfo.FishInstanceID);
				}
			}

			return fishInstanceIds;
		}

		//获取仙丹大王影响的鱼
		public IEnumerable<Fish> GetActiveFishIdsByThunder()
		{
			List<Fish> list = new List<Fish>();
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && s.FishInfo.FishBase.Id < 19)
				{
					list.Add(s);
				}
			}

			return list;
		}

		/// <summary>
		/// 获得没有觉醒武器炮附近 一个400半径内所有活动中的鱼
		/// </summary>
		/// <param name="pos"></param>
		/// <returns></returns>
		public List<Fish> GetActiveFishIdsByBullNoAwake(Vector3 pos)
		{
			List<Fish> fishInstanceIds = new List<Fish>();
			// The world position is converted into FishPool space to match the fish's
			// localPosition, since fish are created under FishPool.
			var smallFishPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().FishPool.InverseTransformPoint(pos);
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && s.FishInfo.FishBase.Id < 14)
				{
					// The Vector3 difference becomes a Vector2, so z is ignored. With a radius of
					// 400 the squared limit is 160000, so an offset of (300, 300), or 180000, is
					// left out.
					if (Vector2.SqrMagnitude(s.Transform.localPosition- smallFishPos) <= 400*400)
					{
						fishInstanceIds.Add(s);
					}
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// 获得觉醒武器炮附近 所有活动中的鱼
		/// </summary>
		/// <returns></returns>
		public List<Fish> GetActiveFishIdsByBullAwake()
		{
			List<Fish> fishInstanceIds = new List<Fish>();
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && s.FishInfo.FishBase.Id < 14)
				{
					fishInstanceIds.Add(s);
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// 获得所有活动中的鱼
		/// </summary>
		public IEnumerable<long> GetActiveFishIdsBySSS()
		{
			List<long> fishInstanceIds = new List<long>();
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && IsCanBoomDie(s.FishInfo.FishBase.fishArrayType))
				{
					fishInstanceIds.Add(s.FishInfo.FishInstanceID);
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// 设置锁定状态
		/// </summary>
		public void SetFishLockState(bool isLock)
		{
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				// Only type ids below 10 have their alpha changed.
				if (s.FishInfo != null && s.FishInfo.FishBase.Id < 10)
				{
					(s.BaseFishComponent as BaseFishComponent_Hw).SetAlpha(isLock);
				}
			}
		}

		/// <summary>
		/// 获得闸天谷影响的鱼
		/// </summary>
		public IEnumerable<long> GetActiveFishIdsByZhentiangu(Vector3 pos)
		{
			List<long> fishInstanceIds = new List<long>();
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && IsCanBoomDie(s.FishInfo.FishBase.fishArrayType))
				{
					// Here pos is not converted, so the caller must pass it already in the fishes'
					// local space.
					if (Vector2.SqrMagnitude(s.Transform.localPosition - pos) <= 400 * 400)
					{
						fishInstanceIds.Add(s.FishInfo.FishInstanceID);
					}
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// 获得炮台范围300内所有活动中的鱼
		/// </summary>
		public IEnumerable<long> GetActiveFishIdsRangeCannon(Vector3 pos)
		{
			List<long> fishInstanceIds = new List<long>();
			var smallFishPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().FishPool.InverseTransformPoint(pos);
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				// Type ids up to and including 18 count. A 300 radius means a squared limit of
				// 90000 on x and y only.
				if (s.IsEffective && s.IsVisible && s.FishInfo.FishBase.Id <= 18)
				{
					if (Vector2.SqrMagnitude(s.Transform.localPosition - smallFishPos) <= 300*300)
					{
						fishInstanceIds.Add(s.FishInfo.FishInstanceID);
					}
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// 获得炮台范围300内所有活动中的鱼
		/// </summary>
		public List<Fish> GetActiveFishRangeCannon(Vector3 pos)
		{
			List<Fish> fishInstanceIds = new List<Fish>();
			// Same filter as GetActiveFishIdsRangeCannon, but the fish are returned instead of
			// their ids.
			var smallFishPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().FishPool.InverseTransformPoint(pos);
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && s.FishInfo.FishBase.Id <= 18)
				{
					if (Vector2.SqrMagnitude(s.Transform.localPosition - smallFishPos) <= 300 * 300)
					{
						fishInstanceIds.Add(s);
					}
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// 获取盘蟹触发区域
		/// </summary>
		/// <param name="pos"></param>
		/// <param name="range"></param>
		/// <returns></returns>
		public IEnumerable<Fish> GetActiveFishIdsByPanXie(Vector3 pos, int range)
		{
			List<Fish> fishInstanceIds = new List<Fish>();
			var smallFishPos = Game.Scene.GetComponent<FishPrefabManagerComponent>().FishPool.InverseTransformPoint(pos);
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && s.FishInfo.FishBase.Id < 14)
				{
					// The radius is squared as an int. For example, a range of 200 gives 40000.
					if (Vector2.SqrMagnitude(s.Transform.localPosition - smallFishPos) <= range * range)
					{
						fishInstanceIds.Add(s);
					}
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// 获得所有活动中的鱼
		/// </summary>
		public IEnumerable<long> GetActiveFishIdsByHuoniaogong_1_3()
		{
			List<long> fishInstanceIds = new List<long>();
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && IsCanBoomDie(s.FishInfo.FishBase.fishArrayType))
				{
					// Besides the array-type filter, the id must pass SelectFish and the local
					// position must lie in the 1_3 area.
					if (SelectFish(s) && fishPrefabManagerComponent.IsPointInMatrix_1_3(s.Transform.localPosition))
					{
						fishInstanceIds.Add(s.FishInfo.FishInstanceID);
					}
				}
			}

			return fishInstanceIds;
		}

		/// <summary>
		/// 获得所有活动中的鱼
		/// </summary>
		public IEnumerable<long> GetActiveFishIdsByHuoniaogong_2_4()
		{
			List<long> fishInstanceIds = new List<long>();
			for (int i = 0; i < active_fish_dict.Values.Count; i++)
			{
				var s = active_fish_dict.Values.ElementAt(i);
				if (s.IsEffective && s.IsVisible && IsCanBoomDie(s.FishInfo.FishBase.fishArrayType))
				{
					// Same as the 1_3 variant, but the area check is IsPointInMatrix_2_4.
					if (SelectFish(s) && fishPrefabManagerComponent.IsPointInMatrix_2_4(s.Transform.localPosition))
					{
						fishInstanceIds.Add(s.FishInfo.FishInstanceID);
					}
				}
			}

			return fishInstanceIds;
		}

		public override void Dispose()
		{
			// This guard makes a repeated Dispose do nothing.
			if (IsDisposed)
			{
				return;
			}

			base.Dispose();

			// Disposes every fish still waiting in the pool queues and every active fish.
			foreach (var queue in cached_fish_dict.Values)
			{
				foreach (var fish in queue)
				{
					fish.Dispose();
				}
			}

			foreach (var activeFish in active_fish_dict.Values)
			{
				activeFish.Dispose();
			}

			// Stops coroutines started on this component's CoroutineManager.
			CoroutineManager.StopAllCoroutines();
		}
	}
}
