/*
 * Forwards the framework's awake call, with its GObject, to the FUIItem_RedPacket instance's own
 * Awake method.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_RedPacketAwakeSystem : AwakeSystem<FUIItem_RedPacket, GObject>
	{
		public override void Awake(FUIItem_RedPacket self, GObject go)
		{
			self.Awake(go);
		}
	}
	
}
