// Stand-in for the game server: one client connection (to the realm or the gate) and the player
// logged in on it. Partial, so that handlers can keep more of the player's state in their own files.
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading.Tasks;
using ETModel;

namespace Server
{
	public sealed partial class ServerSession
	{
		private readonly TcpClient client;
		private readonly NetworkStream stream;
		private readonly object sendLock = new object();

		public GameServer Server { get; }

		/// <summary>"realm" or "gate", with the client's port.</summary>
		public string Name { get; }

		public long AccountId { get; set; }

		public string Account { get; set; }

		public ServerSession(GameServer server, TcpClient client, string listener)
		{
			this.Server = server;
			this.client = client;
			this.stream = client.GetStream();
			this.Name = $"{listener}:{((System.Net.IPEndPoint)client.Client.RemoteEndPoint).Port}";
		}

		/// <summary>While set, pushes are held; they go out as the client's next message comes (GameServer.Handle), once it has handled the answers before.</summary>
		public bool HoldPushes { get; set; }

		private readonly List<ETHotfix.IMessage> held = new List<ETHotfix.IMessage>();

		/// <summary>Sends a message: a response or a push.</summary>
		public void Send(ETHotfix.IMessage message)
		{
			if (this.HoldPushes && !(message is ETHotfix.IResponse))
			{
				this.held.Add(message);
				return;
			}
			byte[] packet = Packet.Make(this.Server.OpcodeOf(message.GetType()), ProtobufHelper.ToBytes(message));
			lock (this.sendLock)
			{
				try
				{
					this.stream.Write(packet, 0, packet.Length);
				}
				catch (Exception e)
				{
					this.Server.Say($"{this.Name} send {message.GetType().Name} failed: {e.Message}");
				}
			}
		}

		/// <summary>Sends the pushes held.</summary>
		internal void SendHeld()
		{
			this.held.ForEach(this.Send);
			this.held.Clear();
		}

		internal async Task RunAsync()
		{
			try
			{
				byte[] packet;
				while ((packet = await Packet.ReadAsync(this.stream)) != null)
				{
					try
					{
						this.Server.Handle(this, packet);
					}
					catch (Exception e) when (!(e is System.IO.IOException || e is SocketException || e is ObjectDisposedException))
					{
						this.Server.Say($"{this.Name} failed: {e}");
						throw;
					}
				}
			}
			catch (Exception e) when (e is System.IO.IOException || e is SocketException || e is ObjectDisposedException)
			{
			}
			finally
			{
				this.Close();
				this.Server.Left(this);
			}
		}

		/// <summary>Whether the connection is still open (not closed by either side).</summary>
		public bool Connected => this.client.Client != null && this.client.Connected;

		public void Close()
		{
			this.client.Close();
		}

		/// <summary>Ends the sending side once what was sent has gone: the client reads to the end and closes.</summary>
		public void Shutdown()
		{
			try
			{
				this.client.Client.Shutdown(SocketShutdown.Send);
			}
			catch (Exception e) when (e is SocketException || e is ObjectDisposedException)
			{
			}
		}
	}
}
