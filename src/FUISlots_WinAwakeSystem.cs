/*
 * Forwards the awake call and its FairyGUI object to FUISlots_Win's own Awake method.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUISlots_WinAwakeSystem : AwakeSystem<FUISlots_Win, FairyGUI.GObject>
	{
		public override void Awake(FUISlots_Win self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
