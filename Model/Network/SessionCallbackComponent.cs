using System;
using System.IO;

namespace ETModel
{
	/// <summary>Where a session hands its messages (opcode and body) and tells of its end.</summary>
	public class SessionCallbackComponent : Component
	{
		public Action<Session, ushort, MemoryStream> MessageCallback;
		public Action<Session> DisposeCallback;

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			Session session = this.GetParent<Session>();
			Action<Session> disposeCallback = this.DisposeCallback;
			this.MessageCallback = null;
			this.DisposeCallback = null;
			base.Dispose();
			disposeCallback?.Invoke(session);
		}
	}
}
