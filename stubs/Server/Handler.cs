// Stand-in for the game server: how an answer is written. A class deriving from Handler<TRequest,
// TResponse> (a request and the response it gets) or Handler<TMessage> (a message that gets none)
// is found by the server in this assembly; put each in its own file under Handlers/.
using System;
using ETHotfix;

namespace Server
{
	public interface IHandler
	{
		Type MessageType { get; }

		/// <summary>The response type, or null where the message gets none or the default pairing decides.</summary>
		Type ResponseType { get; }

		void Handle(ServerSession session, object message, IResponse response);
	}

	/// <summary>Fills the response (already made with the request's RpcId and Error 0) from the request.</summary>
	public abstract class Handler<TRequest, TResponse> : IHandler where TRequest : class where TResponse : class, IResponse
	{
		public Type MessageType => typeof(TRequest);

		public Type ResponseType => typeof(TResponse);

		public void Handle(ServerSession session, object message, IResponse response)
		{
			this.Run(session, (TRequest)message, (TResponse)response);
		}

		protected abstract void Run(ServerSession session, TRequest request, TResponse response);
	}

	/// <summary>Handles a message that gets no response (it may push messages to the session).</summary>
	public abstract class Handler<TMessage> : IHandler where TMessage : class
	{
		public Type MessageType => typeof(TMessage);

		public Type ResponseType => null;

		public void Handle(ServerSession session, object message, IResponse response)
		{
			this.Run(session, (TMessage)message);
		}

		protected abstract void Run(ServerSession session, TMessage message);
	}
}
