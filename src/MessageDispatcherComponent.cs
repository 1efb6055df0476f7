/*
 * Hooks MessageDispatcherComponent into the awake and load lifecycle, forwarding each to the
 * component's own Awake and Load methods.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystemAttribute]
	public class MessageDispatcherComponentAwakeSystem: AwakeSystem<MessageDispatcherComponent>
	{
		public override void Awake(MessageDispatcherComponent self)
		{
			self.Awake();
		}
	}

	[ObjectSystemAttribute]
	public class MessageDispatcherComponentLoadSystem : LoadSystem<MessageDispatcherComponent>
	{
		public override void Load(MessageDispatcherComponent self)
		{
			self.Load();
		}
	}
}
