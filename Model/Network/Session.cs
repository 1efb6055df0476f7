/*
 * Wraps a TChannel as an entity: the awake system hands the channel to the session, which points
 * the channel's callbacks at itself and starts it. Reads go to the SessionCallbackComponent as an
 * opcode plus a stream over the body. Dispose drops ErrorCallback, closes the channel and removes
 * the session's Id from the parent network, reading all three before base.Dispose runs.
 */
using System;
using System.IO;

namespace ETModel
{
	[ObjectSystem]
	public class SessionAwakeSystem : AwakeSystem<Session, TChannel>
	{
		public override void Awake(Session self, TChannel channel)
		{
			self.Awake(channel);
		}
	}

	/// <summary>
	/// A connection to a server: sends opcode and bytes, hands each packet it reads to its
	/// SessionCallbackComponent (the hotfix side's session), and on a socket error calls
	/// ErrorCallback and disposes itself.
	/// </summary>
	public sealed class Session : Entity
	{
		private TChannel channel;

		public Action<Session, int> ErrorCallback;

		public int Error { get; private set; }

		public NetworkComponent Network => this.GetParent<NetworkComponent>();

		public string RemoteAddress => this.channel?.RemoteAddress;

		public void Awake(TChannel channel)
		{
			this.Error = 0;
			this.channel = channel;
			// The callbacks are set before Start, so nothing the channel reports is lost.
			channel.ReadCallback = this.OnRead;
			channel.ErrorCallback = this.OnError;
			channel.Start();
		}

		public void Send(ushort opcode, byte[] bytes)
		{
			if (this.IsDisposed)
			{
				throw new Exception("session已经被Dispose了");
			}
			this.channel.Send(opcode, bytes);
		}

		private void OnRead(byte[] packet)
		{
			ushort opcode = Packet.Opcode(packet);
			SessionCallbackComponent callback = this.GetComponent<SessionCallbackComponent>();
			if (callback?.MessageCallback == null)
			{
				Log.Error($"session {this.RemoteAddress}: no receiver for opcode {opcode}");
				return;
			}
			// The stream wraps the packet buffer without copying, publicly visible, and starts
			// past the opcode, so the handler reads only the body.
			MemoryStream stream = new MemoryStream(packet, 0, packet.Length, false, true);
			stream.Position = Packet.OpcodeLength;
			try
			{
				callback.MessageCallback(this, opcode, stream);
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
		}

		private void OnError(int error)
		{
			if (this.IsDisposed)
			{
				return;
			}
			this.Error = error;
			this.ErrorCallback?.Invoke(this, error);
			this.Dispose();
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			TChannel closing = this.channel;
			this.channel = null;
			NetworkComponent network = this.Network;
			long id = this.Id;
			this.ErrorCallback = null;
			base.Dispose();
			closing?.Dispose();
			network?.Remove(id);
		}
	}
}
