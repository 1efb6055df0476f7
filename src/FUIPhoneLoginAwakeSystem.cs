/*
 * Forwards the Awake-with-GObject hook for FUIPhoneLogin to that component's own Awake method.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPhoneLoginAwakeSystem : AwakeSystem<FUIPhoneLogin, GObject> 
	{
		public override void Awake(FUIPhoneLogin self, GObject go)
		{
			self.Awake(go);
		}
	}
}
