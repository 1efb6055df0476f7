using System.Collections.Generic;
using System.Linq;

namespace ETModel
{
	/// <summary>Opens sessions to servers ("host:port") and keeps them until they end.</summary>
	public abstract class NetworkComponent : Component
	{
		private readonly Dictionary<long, Session> sessions = new Dictionary<long, Session>();

		public Session Create(string address)
		{
			Session session = ComponentFactory.CreateWithParent<Session, TChannel>(this, new TChannel(address), false);
			this.sessions.Add(session.Id, session);
			return session;
		}

		public void Remove(long id)
		{
			this.sessions.Remove(id);
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();
			foreach (Session session in this.sessions.Values.ToArray())
			{
				session.Dispose();
			}
			this.sessions.Clear();
		}
	}

	/// <summary>The network to the outer servers (realm and gate).</summary>
	public class NetOuterComponent : NetworkComponent
	{
	}
}
