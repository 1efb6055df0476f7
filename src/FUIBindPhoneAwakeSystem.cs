/*
 * Awake system that forwards the GObject given at creation to FUIBindPhone's own Awake method.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIBindPhoneAwakeSystem : AwakeSystem<FUIBindPhone, FairyGUI.GObject>
	{
		public override void Awake(FUIBindPhone self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
