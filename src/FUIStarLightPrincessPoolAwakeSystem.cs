/*
 * Routes ET component creation with a GObject to FUIStarLightPrincessPool.Awake(go).
 */
using FairyGUI;

namespace ETHotfix
{
	[ETModel.ObjectSystemAttribute]
	public class FUIStarLightPrincessPoolAwakeSystem : AwakeSystem<FUIStarLightPrincessPool,GObject>
	{
		public override void Awake(FUIStarLightPrincessPool self, GObject go)
		{
			self.Awake(go);
		}
	}
	
}
