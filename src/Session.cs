using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ETModel;

namespace ETHotfix
{
	/// <summary>
	/// The hotfix side's session over a network session (ETModel.Session): sends messages with their
	/// opcodes, matches each response to its Call by RpcId, and hands every other message to the
	/// MessageDispatcherComponent. A response's Error goes to ErrorCodeCallBack unless the Call says not.
	/// </summary>
	public class Session : Entity
	{
		private static int RpcId { get; set; }

		private readonly Dictionary<int, Action<IResponse>> requestCallback = new Dictionary<int, Action<IResponse>>();

		public ETModel.Session session;

		public Action<int, string> ErrorCodeCallBack;

		public void Run(ETModel.Session s, ushort opcode, MemoryStream memoryStream)
		{
			object instance = Game.Scene.GetComponent<OpcodeTypeComponent>().GetInstance(opcode);
			object message = ProtobufHelper.FromBytes(instance, memoryStream.GetBuffer(), (int)memoryStream.Position, (int)(memoryStream.Length - memoryStream.Position));

			if (message is IResponse response && this.requestCallback.TryGetValue(response.RpcId, out Action<IResponse> action))
			{
				this.requestCallback.Remove(response.RpcId);
				action(response);
				return;
			}

			Game.Scene.GetComponent<MessageDispatcherComponent>().Handle(this, opcode, message);
		}

		public void Send(IMessage message)
		{
			ushort opcode = Game.Scene.GetComponent<OpcodeTypeComponent>().GetOpcode(message.GetType());
			this.session.Send(opcode, ProtobufHelper.ToBytes(message));
		}

		public ETTask<IResponse> Call(IRequest request, bool isErrorCodeCallBack = true)
		{
			int rpcId = ++RpcId;
			ETTaskCompletionSource<IResponse> tcs = new ETTaskCompletionSource<IResponse>();

			this.requestCallback[rpcId] = (response) =>
			{
				if (response is ResponseMessage)
				{
					tcs.SetException(new Exception($"session disposed before the response to {request.GetType().Name}: error {response.Error}"));
					return;
				}
				if (response.Error != ErrorCode.ERR_Success && isErrorCodeCallBack)
				{
					this.ErrorCodeCallBack?.Invoke(response.Error, response.Message);
				}
				tcs.SetResult(response);
			};

			request.RpcId = rpcId;
			this.Send(request);
			return tcs.Task;
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}

			ETModel.Session closing = this.session;
			this.session = null;
			this.ErrorCodeCallBack = null;
			KeyValuePair<int, Action<IResponse>>[] pending = this.requestCallback.ToArray();
			this.requestCallback.Clear();

			base.Dispose();

			// A call still waiting is answered with the error, the socket's, else that the session closed: its Call ends in an exception.
			int error = closing != null && closing.Error != 0 ? closing.Error : ErrorCode.ERR_SessionDisposed;
			foreach (KeyValuePair<int, Action<IResponse>> pair in pending)
			{
				pair.Value(new ResponseMessage { RpcId = pair.Key, Error = error });
			}
			closing?.Dispose();
		}
	}
}
