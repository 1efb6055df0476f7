/*
 * Forwards the framework's awake event for FishPrefabManagerComponent to the component's own
 * Awake.
 */
using System;
using DG.Tweening;
using ETModel;
using UnityEngine;
using Object = UnityEngine.Object;

namespace ETHotfix
{
	[ObjectSystem]
	public class FishPrefabManagerComponentAwakeSystem : AwakeSystem<FishPrefabManagerComponent>
	{
		public override void Awake(FishPrefabManagerComponent self)
		{
			self.Awake();
		}
	}
}
