// Stand-in for the game server: the realm and the gate on the ports of its setting, speaking the
// program's own packets and message classes. Every request gets an answer: its handler's, else its
// paired response type (see Pairing) with Error 0 and the request's RpcId. Partial, so that handlers
// can keep state of the whole server in their own files.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using ETHotfix;
using ETModel;

namespace Server
{
	public sealed partial class GameServer : System.IDisposable
	{
		private readonly Dictionary<ushort, Type> types = new Dictionary<ushort, Type>();
		private readonly Dictionary<Type, ushort> opcodes = new Dictionary<Type, ushort>();
		private readonly Dictionary<string, Type> typesByName = new Dictionary<string, Type>();
		private readonly Dictionary<Type, IHandler> handlers = new Dictionary<Type, IHandler>();
		private readonly object handleLock = new object();
		private readonly ConcurrentDictionary<string, long> accountIds = new ConcurrentDictionary<string, long>();
		private readonly ConcurrentDictionary<long, long> gateKeys = new ConcurrentDictionary<long, long>();
		private readonly ConcurrentDictionary<long, ServerSession> gateSessions = new ConcurrentDictionary<long, ServerSession>();
		private readonly List<TcpListener> listeners = new List<TcpListener>();
		// Player ids have 8 to 10 digits, as the ID login asks.
		private long lastAccountId = 10000000;

		public ServerSettings Settings { get; }

		public int RealmPort { get; private set; }

		public int GatePort { get; private set; }

		/// <summary>The gate's address as the realm hands it out.</summary>
		public string GateAddress => $"{this.Settings.Host}:{this.GatePort}";

		public string RealmAddress => $"{this.Settings.Host}:{this.RealmPort}";

		public GameServer(ServerSettings settings)
		{
			this.Settings = settings;

			foreach (Type type in typeof(ETHotfix.Session).Assembly.GetTypes())
			{
				if (type.GetCustomAttributes(typeof(MessageAttribute), false).FirstOrDefault() is MessageAttribute attribute)
				{
					this.types[attribute.Opcode] = type;
					this.opcodes[type] = attribute.Opcode;
					this.typesByName[type.Name] = type;
				}
			}

			foreach (Type type in typeof(GameServer).Assembly.GetTypes())
			{
				if (!type.IsAbstract && typeof(IHandler).IsAssignableFrom(type))
				{
					IHandler handler = (IHandler)Activator.CreateInstance(type);
					this.handlers[handler.MessageType] = handler;
				}
			}
		}

		/// <summary>Starts listening; a port of 0 in the setting takes a free one (see RealmPort, GatePort).</summary>
		public void Start()
		{
			this.RealmPort = this.Listen(this.Settings.RealmPort, "realm");
			this.GatePort = this.Listen(this.Settings.GatePort, "gate");
			this.StartClock();
			this.Say($"realm {this.RealmAddress}, gate {this.GateAddress}");
		}

		private int Listen(int port, string name)
		{
			TcpListener listener = new TcpListener(IPAddress.Parse(this.Settings.Host), port);
			listener.Start();
			this.listeners.Add(listener);
			Task.Run(() => this.AcceptAsync(listener, name));
			return ((IPEndPoint)listener.LocalEndpoint).Port;
		}

		private async Task AcceptAsync(TcpListener listener, string name)
		{
			while (true)
			{
				TcpClient client;
				try
				{
					client = await listener.AcceptTcpClientAsync();
				}
				catch (Exception)
				{
					return;
				}
				ServerSession session = new ServerSession(this, client, name);
				Task.Run(session.RunAsync);
			}
		}

		public ushort OpcodeOf(Type type)
		{
			return this.opcodes[type];
		}

		public Type TypeOf(string name)
		{
			this.typesByName.TryGetValue(name, out Type type);
			return type;
		}

		/// <summary>A packet from a session: read its message and answer it. One at a time, server-wide.</summary>
		internal void Handle(ServerSession session, byte[] packet)
		{
			lock (this.handleLock)
			{
				session.SendHeld();
				ushort opcode = Packet.Opcode(packet);
				if (!this.types.TryGetValue(opcode, out Type type))
				{
					this.Say($"{session.Name} unknown opcode {opcode}");
					return;
				}
				if (session.AccountId != 0 && this.GateSessionOf(session.AccountId) != session)
				{
					this.Say($"{session.Name} {type.Name}: dropped, the account logged in again elsewhere");
					return;
				}
				object message = ProtobufHelper.FromBytes(Activator.CreateInstance(type), packet, Packet.OpcodeLength, packet.Length - Packet.OpcodeLength);
				this.handlers.TryGetValue(type, out IHandler handler);

				if (!(message is IRequest request))
				{
					this.Say($"{session.Name} {type.Name}");
					handler?.Handle(session, message, null);
					return;
				}

				Type responseType = handler?.ResponseType ?? Pairing.ResponseTypeOf(type, this.TypeOf);
				if (responseType == null)
				{
					this.Say($"{session.Name} {type.Name}: no response type pairs with it");
					handler?.Handle(session, message, null);
					return;
				}
				IResponse response = (IResponse)Activator.CreateInstance(responseType);
				response.RpcId = request.RpcId;
				handler?.Handle(session, message, response);
				this.Say($"{session.Name} {type.Name} -> {responseType.Name} (Error {response.Error})");
				session.Send(response);
			}
		}

		/// <summary>A new login key for the account, good for one gate login.</summary>
		public long NewGateKey(long accountId)
		{
			long key = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0) & long.MaxValue;
			this.gateKeys[key] = accountId;
			return key;
		}

		/// <summary>Takes back a key the realm handed out; gives the account it was made for.</summary>
		public bool TakeGateKey(long key, out long accountId)
		{
			return this.gateKeys.TryRemove(key, out accountId);
		}

		/// <summary>The session belongs to the account from now on: pushes to the account go to it.</summary>
		public void EnterGate(ServerSession session, long accountId)
		{
			session.AccountId = accountId;
			session.Account = this.AccountOf(accountId);
			this.gateSessions[accountId] = session;
		}

		/// <summary>The gate session the account logged in on last, or null.</summary>
		public ServerSession GateSessionOf(long accountId)
		{
			this.gateSessions.TryGetValue(accountId, out ServerSession session);
			return session;
		}

		/// <summary>The account's id, the same for every login of the account.</summary>
		public long AccountIdOf(string account)
		{
			return this.accountIds.GetOrAdd(account, _ => Interlocked.Increment(ref this.lastAccountId));
		}

		public string AccountOf(long accountId)
		{
			return this.accountIds.FirstOrDefault(pair => pair.Value == accountId).Key;
		}

		public void Say(string line)
		{
			Console.WriteLine($"[Server] {line}");
		}

		public void Dispose()
		{
			this.clock?.Cancel();
			foreach (TcpListener listener in this.listeners)
			{
				listener.Stop();
			}
			this.listeners.Clear();
		}
	}
}
