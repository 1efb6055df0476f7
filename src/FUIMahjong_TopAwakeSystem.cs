/*
 * Forwards the awake step of FUIMahjong_Top, with its GObject, to that instance's Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMahjong_TopAwakeSystem : AwakeSystem<FUIMahjong_Top, GObject>
	{
		public override void Awake(FUIMahjong_Top self, GObject go)
		{
			self.Awake(go);
		}
	}
}
