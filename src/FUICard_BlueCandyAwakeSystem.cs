/*
 * Forwards the framework's awake for a FUICard_BlueCandy created with a GObject to its Awake
 * method.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_BlueCandyAwakeSystem : AwakeSystem<FUICard_BlueCandy, GObject>
	{
		public override void Awake(FUICard_BlueCandy self, GObject go)
		{
			self.Awake(go);
		}
	}
}
