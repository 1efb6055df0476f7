/*
 * Forwards the awake call for FUIItem_Mahjong_TopMultiple, passing its GObject to that class's
 * Awake.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_Mahjong_TopMultipleAwakeSystem : AwakeSystem<FUIItem_Mahjong_TopMultiple, GObject>
	{
		public override void Awake(FUIItem_Mahjong_TopMultiple self, GObject go)
		{
			self.Awake(go);
		}
	}
}
