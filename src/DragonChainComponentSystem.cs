/*
 * Hooks DragonChainComponent into the entity lifecycle: each system forwards its Awake, Change or
 * per-frame Update event to the component method of the same name.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class DragonChainComponentAwakeSystem: AwakeSystem<DragonChainComponent>
	{
		public override void Awake(DragonChainComponent self)
		{
			self.Awake();
		}
	}
	
	[ObjectSystem]
	public class DragonChainComponentChangeSystem: ChangeSystem<DragonChainComponent>
	{
		public override void Change(DragonChainComponent self)
		{
			self.Change();
		}
	}
	
	
	
	[ObjectSystem]
	public class DragonChainComponentUpdateSystem: UpdateSystem<DragonChainComponent>
	{
		public override void Update(DragonChainComponent self)
		{
			self.Update();
		}
	}
}
