/*
 * Forwards the framework's awake call for Zeus_AutoGameComponent to its own Awake method.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystem]
	public  class Zeus_AutoGameComponentAwakeSystem : AwakeSystem<Zeus_AutoGameComponent>
	{
		public  override  void  Awake(Zeus_AutoGameComponent self)
		{
			self.Awake();
		}
	}
}
