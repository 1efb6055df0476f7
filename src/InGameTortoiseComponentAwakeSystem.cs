/*
 * Hooks the framework's awake event for InGameTortoiseComponent and forwards it to that
 * component's Awake.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class InGameTortoiseComponentAwakeSystem : AwakeSystem<InGameTortoiseComponent>
	{
		public override void Awake(InGameTortoiseComponent self)
		{
			self.Awake();
		}
	}
}
