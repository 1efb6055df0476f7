/*
 * Routes the ET Awake event with a GObject to FUIguang's own Awake method.
 */
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIguangAwakeSystem : AwakeSystem<FUIguang, FairyGUI.GObject>
	{
		public override void Awake(FUIguang self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
