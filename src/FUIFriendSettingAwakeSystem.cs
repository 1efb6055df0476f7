/*
 * Routes the framework's Awake call for FUIFriendSetting, with its GObject, to that component's
 * Awake method.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	// Auto-Generated
	[ObjectSystem]
	public class FUIFriendSettingAwakeSystem : AwakeSystem<FUIFriendSetting, GObject>
	{
		public override void Awake(FUIFriendSetting self, GObject go)
		{
			self.Awake(go);
		}
	}
}
