/*
 * Forwards the awake event for FUIChangeRate_Button, with its GObject, to that component's Awake.
 */
using ETModel;
using FairyGUI;
namespace ETHotfix
{
	[ObjectSystem]
	public class FUIChangeRate_ButtonAwakeSystem : AwakeSystem<FUIChangeRate_Button, GObject>
	{
		public override void Awake(FUIChangeRate_Button self, GObject go)
		{
			self.Awake(go);
		}
	}
}
