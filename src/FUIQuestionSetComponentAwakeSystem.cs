/*
 * When a FUIQuestionSetComponent is created, its Awake is routed to the component's own Awake
 * method.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public class FUIQuestionSetComponentAwakeSystem : AwakeSystem<FUIQuestionSetComponent>
	{
		public override void Awake(FUIQuestionSetComponent self)
		{
			self.Awake();
		}
	}
}
