/*
 * Forwards the engine's Awake callback for GoldenWealthFish_HwComponent to that component's own
 * Awake method.
 */
using ETModel;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.Rendering;

namespace ETHotfix
{
	/// <summary>
	/// 聚宝鱼 组件
	/// </summary>
	[ObjectSystem]
	public class GoldenWealthFish_HwComponentAwakeSystem : AwakeSystem<GoldenWealthFish_HwComponent> {
		public override void Awake(GoldenWealthFish_HwComponent self)
		{
			self.Awake();
		}
	}
	
}
