/*
 * Passes the framework's awake event for each InGameLightningDragon_BridComponent on to that
 * component's own Awake method.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using UnityEngine;
using Quaternion = UnityEngine.Quaternion;
using Vector3 = UnityEngine.Vector3;

namespace ETHotfix
{
	[ObjectSystem]
	public class InGameLightningDragon_BridComponentAwakeSystem : AwakeSystem<InGameLightningDragon_BridComponent>
	{
		public override void Awake(InGameLightningDragon_BridComponent self)
		{
			self.Awake();
		}
	}
}
