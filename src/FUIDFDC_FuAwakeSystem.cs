/*
 * Forwards the factory's awake event and its GObject to FUIDFDC_Fu.Awake.
 */
using FairyGUI;

using ETModel;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIDFDC_FuAwakeSystem : AwakeSystem<FUIDFDC_Fu,GObject>
	{
		public override void Awake(FUIDFDC_Fu self, GObject go)
		{
			self.Awake(go);
		}
	}
}
