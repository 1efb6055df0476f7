/*
 * Hooks FishComponent into the object system so that its Awake runs on creation.
 */
using System;
using ETModel;
using UnityEngine;
using Random = UnityEngine.Random;

namespace ETHotfix
{
	/// <summary>
	/// 鱼的公用组件
	/// </summary>
	[ObjectSystem]
	public class FishCompoentAwakeSystem : AwakeSystem<FishComponent>
	{
		public override void Awake(FishComponent self)
		{
			self.Awake();
		}
	}
}
