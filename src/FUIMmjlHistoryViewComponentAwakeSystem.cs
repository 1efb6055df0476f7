/*
 * Calls FUIMmjlHistoryViewComponent.Awake when the framework creates that component.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIMmjlHistoryViewComponentAwakeSystem : AwakeSystem<FUIMmjlHistoryViewComponent>
	{
		public override void Awake(FUIMmjlHistoryViewComponent self)
		{
			self.Awake();
		}
	}

}
