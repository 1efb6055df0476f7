/*
 * Registers an awake hook that forwards a FUIItem_SevenDay's GObject to its own Awake.
 */
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_SevenDayAwakeSystem : AwakeSystem<FUIItem_SevenDay, GObject> {
		public override void Awake(FUIItem_SevenDay self, GObject go) {
			self.Awake(go);
		}
	}
}
