/*
 * Registers the ET awake hook that forwards the creation-time GObject to
 * FUICard_Zeus_Normal.Awake.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUICard_Zeus_NormalAwakeSystem : AwakeSystem<FUICard_Zeus_Normal, GObject>
	{
		public override void Awake(FUICard_Zeus_Normal self, GObject go)
		{
			self.Awake(go);
		}
	}
}
