/*
 * Runs FUIPlayer_IconFrameSelect.Awake with the GObject supplied when that entity is created
 * through ComponentFactory.Create.
 */
using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIPlayer_IconFrameSelectAwakeSystem : AwakeSystem<FUIPlayer_IconFrameSelect, FairyGUI.GObject>
	{
		public override void Awake(FUIPlayer_IconFrameSelect self, FairyGUI.GObject go)
		{
			self.Awake(go);
		}
	}
}
