/*
 * Forwards the framework's awake event to InGameBeautyPeopleFishComponent.Awake.
 */
using DG.Tweening;
using ETModel;
using UnityEngine;
namespace ETHotfix
{
	[ObjectSystem]
	public class InGameBeautyPeopleFishComponentAwakeSystem : AwakeSystem<InGameBeautyPeopleFishComponent>
	{
		public override void Awake(InGameBeautyPeopleFishComponent self)
		{
			self.Awake();
		}
	}
}
