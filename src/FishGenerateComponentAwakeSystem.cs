/*
 * Sends the framework's awake event for FishGenerateComponent to that component's own Awake
 * method.
 */
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	/// <summary>
	/// 组件系统
	/// </summary>
	[ObjectSystem]
	public class FishGenerateComponentAwakeSystem : AwakeSystem<FishGenerateComponent>
	{
		public override void Awake(FishGenerateComponent self)
		{
			self.Awake();
		}
	}
}
