/*
 * Forwards the engine Awake call to the BullFishComponent's own Awake.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class BullFishComponentAwakeSystem : AwakeSystem<BullFishComponent>
	{
		public override void Awake(BullFishComponent self)
		{
			self.Awake();
		}
	}
}
