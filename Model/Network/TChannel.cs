/*
 * Runs one TCP client on the thread pool and carries its results back to the main thread. RunAsync
 * connects, then flushes the packets Send queued under the same lock Send takes, so no later
 * packet can go out ahead of them, then reads in a loop and posts each packet. sendLock guards
 * stream, waiting, failed and disposed. The first failure from either side is posted once, and
 * posted work checks disposed, so nothing reaches a caller after Dispose.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace ETModel
{
	/// <summary>
	/// One TCP connection to "host:port": connects and reads on the thread pool, and hands each packet
	/// and the first error to the main thread through OneThreadSynchronizationContext. Packets sent
	/// before the connection is up wait for it.
	/// </summary>
	public sealed class TChannel : IDisposable
	{
		private readonly string address;
		private readonly TcpClient client = new TcpClient();
		private readonly object sendLock = new object();
		private readonly List<byte[]> waiting = new List<byte[]>();
		private NetworkStream stream;
		private bool failed;
		private bool disposed;

		public Action<byte[]> ReadCallback;
		public Action<int> ErrorCallback;

		public TChannel(string address)
		{
			this.address = address;
		}

		public string RemoteAddress => this.address;

		public void Start()
		{
			Task.Run(this.RunAsync);
		}

		private async Task RunAsync()
		{
			try
			{
				int colon = this.address.LastIndexOf(':');
				await this.client.ConnectAsync(IPAddress.Parse(this.address.Substring(0, colon)), int.Parse(this.address.Substring(colon + 1)));
				lock (this.sendLock)
				{
					this.stream = this.client.GetStream();
					foreach (byte[] packet in this.waiting)
					{
						this.stream.Write(packet, 0, packet.Length);
					}
					this.waiting.Clear();
				}
				while (true)
				{
					byte[] packet = await Packet.ReadAsync(this.stream);
					// A null packet is taken as the peer closing the connection.
					if (packet == null)
					{
						this.Fail((int)SocketError.ConnectionReset);
						return;
					}
					OneThreadSynchronizationContext.Instance.Post(() =>
					{
						if (!this.disposed)
						{
							this.ReadCallback?.Invoke(packet);
						}
					});
				}
			}
			catch (SocketException e)
			{
				this.Fail((int)e.SocketErrorCode);
			}
			catch (Exception)
			{
				this.Fail((int)SocketError.SocketError);
			}
		}

		public void Send(ushort opcode, byte[] body)
		{
			byte[] packet = Packet.Make(opcode, body);
			lock (this.sendLock)
			{
				if (this.disposed || this.failed)
				{
					return;
				}
				if (this.stream == null)
				{
					this.waiting.Add(packet);
					return;
				}
				try
				{
					this.stream.Write(packet, 0, packet.Length);
				}
				catch (Exception)
				{
					this.Fail((int)SocketError.SocketError);
				}
			}
		}

		private void Fail(int error)
		{
			lock (this.sendLock)
			{
				if (this.failed || this.disposed)
				{
					return;
				}
				this.failed = true;
			}
			OneThreadSynchronizationContext.Instance.Post(() =>
			{
				if (!this.disposed)
				{
					this.ErrorCallback?.Invoke(error);
				}
			});
		}

		public void Dispose()
		{
			lock (this.sendLock)
			{
				this.disposed = true;
			}
			// Closing the client ends pending connect or read work with an exception, which
			// reaches Fail and is dropped there since disposed is set.
			this.client.Close();
		}
	}
}
