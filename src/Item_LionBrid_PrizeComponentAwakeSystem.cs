using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// Wakes the pooled lion score label InGameBossEffectPoolComponent creates with its GameObject and score type.
	/// </summary>
	[ObjectSystem]
	public class Item_LionBrid_PrizeComponentAwakeSystem : AwakeSystem<Item_LionBrid_PrizeComponent, GameObject, EScoreType>
	{
		public override void Awake(Item_LionBrid_PrizeComponent self, GameObject a, EScoreType b)
		{
			self.Awake(a, b);
		}
	}
}
