/*
 * Calls the shop item component's own Awake when the framework awakes it.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIItem_GoogleShopComponentAwakeSystem: AwakeSystem<FUIItem_GoogleShopComponent>
	{
		public override void Awake(FUIItem_GoogleShopComponent self)
		{
			self.Awake();
		}
	}
}
