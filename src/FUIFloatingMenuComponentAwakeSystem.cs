/*
 * Forwards the framework's awake callback for FUIFloatingMenuComponent to the component's own
 * Awake.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFloatingMenuComponentAwakeSystem : AwakeSystem<FUIFloatingMenuComponent>
	{
		public override void Awake(FUIFloatingMenuComponent self)
		{
			self.Awake();
		}
	}
}
