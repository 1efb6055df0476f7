/*
 * Loads the FishPositionManager prefab, instantiates it and records the world positions of preset
 * target points in three child groups: zombie positions, bull hit targets and bomb-crab targets.
 * Awake first turns each group for the inverted view and then reads the positions once, and the
 * getters return them by index.
 */
using ETModel;
using UnityEngine;
using System.Collections.Generic;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishPositionManagerComponentAwakeSystem : AwakeSystem<FishPositionManagerComponent>
	{
		public override void Awake(FishPositionManagerComponent self)
		{
			self.Awake();
		}
	}

	public class FishPositionManagerComponent : Component
	{
		private Transform trans;
		
		private Transform Zombie_Pool;
		private Transform Bull_Pool;
		private Transform BombCrab_Pool;
	
		public List<Vector3> Zombie_Pos_List { get; private set; }
		public List<Vector3> Zombie_Pos_Invert_List { get; private set; }

		public List<Vector3> BullTarget_Pos { get; set; }
		public List<Vector3> BombCrabTarget_Pos { get; set; }
		

		public CoroutineManager CoroutineManager { get; private set; }
		
		public void Awake()
		{
			GameObject prefab = ETModel.Game.Scene.GetComponent<ResourcesComponent>().GetAsset(FishHelper.FishPrefabManagerBundleName, "FishPositionManager") as GameObject;
			GameObject = UnityEngine.Object.Instantiate(prefab);

			GameObject.AddComponent<ComponentView>().Component = this;
            
			trans = GameObject.transform;

			CoroutineManager = GameObject.AddComponent<CoroutineManager>();
			
			Zombie_Pool = trans.Find("Zombie_Pos");
			Bull_Pool = trans.Find("bull_hit_target");
			BombCrab_Pool = trans.Find("bombCrab_target");
			
			//初始化各种容器
			
			BullTarget_Pos=new List<Vector3>();
			BombCrabTarget_Pos=new List<Vector3>();
			Zombie_Pos_List = new List<Vector3>();
			Zombie_Pos_Invert_List = new List<Vector3>();
			
			
			// 设置位置
			SetTarget();
		}

		private void SetTarget()
		{
			// The groups are turned before their positions are read, so the stored lists already
			// hold the inverted layout. A 180° turn about Y negates a child's x and z offsets, and
			// about Z it negates x and y, so an offset of (100, 50, 0) becomes (-100, -50, 0).
			Zombie_Pool.transform.localEulerAngles = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.up*180:Vector3.zero;
			BombCrab_Pool.transform.localEulerAngles = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.forward*180:Vector3.zero;
			Bull_Pool.transform.localEulerAngles = Game.Scene.GetComponent<PlayerComponent>().IsNeedInvert ? Vector3.up*180:Vector3.zero;

			// Child order sets the index the getters use; for example, GetBombCrabPos(2) returns
			// the third child's position.
			for (int i = 0; i < Zombie_Pool.childCount; i++)
			{
				Zombie_Pos_List.Add(Zombie_Pool.GetChild(i).position);
			}
			
			for (int i = 0; i < Bull_Pool.childCount; i++)
			{
				BullTarget_Pos.Add(Bull_Pool.GetChild(i).position);
			}
			
			for (int i = 0; i < BombCrab_Pool.childCount; i++)
			{
				BombCrabTarget_Pos.Add(BombCrab_Pool.GetChild(i).position);
			}
		}
		

		/// <summary>
		/// The index is not checked here; an index out of range makes the List throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public Vector3 GetZombie_Pos(int index)
		{
			return Zombie_Pos_List[index];
		}

		public Vector3 GetBullHitPos(int index)
		{
			return BullTarget_Pos[index];
		}

		public Vector3 GetBombCrabPos(int index)
		{
			return BombCrabTarget_Pos[index];
		}
	}
}
