/*
 * Registers an ET awake system that forwards the GObject passed at creation to
 * FUIGatot_FreeGameAdd.Awake.
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIGatot_FreeGameAddAwakeSystem : AwakeSystem<FUIGatot_FreeGameAdd, FairyGUI.GObject>
	{
		public override void Awake(FUIGatot_FreeGameAdd self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
