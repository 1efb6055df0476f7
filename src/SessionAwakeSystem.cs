/*
 * Binds a hotfix Session to a network session: messages arriving on the network session go to the
 * hotfix Session's Run, and its DisposeCallback disposes the hotfix Session.
 */
using ETModel;

namespace ETHotfix
{
	[ObjectSystemAttribute]
	public class SessionAwakeSystem : AwakeSystem<Session, ETModel.Session>
	{
		public override void Awake(Session self, ETModel.Session session)
		{
			self.session = session;
			SessionCallbackComponent sessionCallbackComponent = self.session.AddComponent<SessionCallbackComponent>();
            sessionCallbackComponent.MessageCallback = (s, opcode, memoryStream) => { self.Run(s, opcode, memoryStream); };
            sessionCallbackComponent.DisposeCallback = (s) => { self.Dispose(); };
        }
	}
}
