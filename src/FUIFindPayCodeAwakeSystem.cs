/*
 * Sends the framework's Awake call for FUIFindPayCode, with its GObject argument, to that
 * component's own Awake method.
 */
using UnityEngine;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIFindPayCodeAwakeSystem : AwakeSystem<FUIFindPayCode, FairyGUI.GObject>
	{
		public override void Awake(FUIFindPayCode self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
