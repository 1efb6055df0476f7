using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ETHotfix;
using ETModel;
using Google.Protobuf;
using Server;
using Xunit;
using Session = ETHotfix.Session;

namespace Tests
{
	/// <summary>The protobuf runtime, the sessions over TCP and the server stand-in.</summary>
	public class ProtocolTests
	{
		private static GameServer server;

		/// <summary>The server stand-in in this process, on free ports so that a running one does not clash.</summary>
		private static GameServer Server()
		{
			Player.Start();
			if (server == null)
			{
				server = Player.NewServer();
			}
			return server;
		}

		private static Session Connect(string address)
		{
			return ETHotfix.ComponentFactory.Create<Session, ETModel.Session>(ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(address));
		}

		private static T Wait<T>(ETTask<IResponse> call) where T : class
		{
			Player.RunUntil(() => call.IsCompleted);
			return (T)call.GetResult();
		}

		private static byte[] Hex(string hex)
		{
			return hex.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
		}

		/// <summary>Checks the message's bytes and size, and gives back the message read from them.</summary>
		private static T Wire<T>(T message, string hex) where T : Google.Protobuf.IMessage, new()
		{
			byte[] bytes = ProtobufHelper.ToBytes(message);
			Assert.Equal(hex, BitConverter.ToString(bytes).Replace('-', ' '));
			Assert.Equal(bytes.Length, message.CalculateSize());
			T read = (T)ProtobufHelper.FromBytes(new T(), bytes, 0, bytes.Length);
			Assert.Equal(bytes, ProtobufHelper.ToBytes(read));
			return read;
		}

		[Fact]
		public void EveryFieldKindRoundTripsInTheWireFormat()
		{
			// varints (a negative int32 takes ten bytes), a string, a packed repeated field, two-byte tags
			R2C_Login login = Wire(new R2C_Login { AccountId = 1, Address = "a", Key = 150, VerifyInfo = { 1, 300 }, RpcId = 300, Error = -2 },
				"08 01 12 01 61 18 96 01 22 03 01 AC 02 D0 05 AC 02 D8 05 FE FF FF FF FF FF FF FF FF 01");
			Assert.Equal(new[] { 1, 300 }, login.VerifyInfo);
			Assert.Equal(-2, login.Error);
			Assert.Equal(150, login.Key);

			// a repeated message holding a UTF-8 string and a little-endian double
			MH2C_Friend_List friends = Wire(new MH2C_Friend_List { List = { new M_Role_Base_Info { Id = 5, Name = "é", Exp = 1.5 } }, RpcId = 1 },
				"0A 0F 08 05 12 02 C3 A9 21 00 00 00 00 00 00 F8 3F D0 05 01");
			Assert.Equal("é", friends.List[0].Name);
			Assert.Equal(1.5, friends.List[0].Exp);

			Assert.Equal(ModifyInfoRet.ENickNameExist, Wire(new G2C_Modify_Info { State = ModifyInfoRet.ENickNameExist, Type = 1 }, "08 02 10 01").State);
			Assert.True(Wire(new M2C_Other_Leave_Room { Pos = 1, BLJ = true }, "08 01 10 01").BLJ);
			Wire(new C2MH_Upload_Icon { HeadIcon = "a", Buffers = ByteString.CopyFrom(1, 2, 3) }, "0A 01 61 12 03 01 02 03");
		}

		[Fact]
		public void ReadingTakesRepeatedNumbersUnpackedSkipsUnknownFieldsAndRefusesACutOffMessage()
		{
			// VerifyInfo unpacked twice; unknown fields of each wire type (bytes, fixed64, fixed32, varint, group); Key
			byte[] bytes = Hex("20 05 20 06 2A 02 AA BB 31 01 02 03 04 05 06 07 08 3D 01 02 03 04 40 96 01 4B 50 01 4C 18 07");
			R2C_Login login = (R2C_Login)ProtobufHelper.FromBytes(new R2C_Login(), bytes, 0, bytes.Length);
			Assert.Equal(new[] { 5, 6 }, login.VerifyInfo);
			Assert.Equal(7, login.Key);

			byte[] cut = Hex("12 05 61");
			Assert.Throws<InvalidDataException>(() => ProtobufHelper.FromBytes(new R2C_Login(), cut, 0, cut.Length));
		}

		[Fact]
		public void APooledMessageReadAgainKeepsNoStaleField()
		{
			MH2C_Friend_List friends = new MH2C_Friend_List();
			byte[] two = ProtobufHelper.ToBytes(new MH2C_Friend_List { List = { new M_Role_Base_Info { Id = 1 }, new M_Role_Base_Info { Id = 2 } }, Error = 3 });
			ProtobufHelper.FromBytes(friends, two, 0, two.Length);
			Assert.Equal(2, friends.List.Count);

			// The list's element comes from the message pool: a recycled one keeps none of its old values.
			M_Role_Base_Info recycled = new M_Role_Base_Info { Id = 7, Name = "old", Vip = 4 };
			ETHotfix.MessagePool.Instance.Recycle(recycled);
			byte[] one = ProtobufHelper.ToBytes(new MH2C_Friend_List { List = { new M_Role_Base_Info { Id = 9 } } });
			ProtobufHelper.FromBytes(friends, one, 0, one.Length);

			Assert.Same(recycled, friends.List.Single());
			Assert.Equal(9, recycled.Id);
			Assert.Equal("", recycled.Name);
			Assert.Equal(0, recycled.Vip);
			Assert.Equal(0, friends.Error);
		}

		[Fact]
		public void TheLoginRequestsGetTheirPairedResponsesOverTcp()
		{
			GameServer gameServer = Server();

			Session realm = Connect(gameServer.RealmAddress);
			R2C_Login login = Wait<R2C_Login>(realm.Call(new C2R_Login { LoginInfo = new M_Login_Info { Account = "tester", Password = "secret" } }));
			realm.Dispose();
			Assert.Equal(ErrorCode.OK, login.Error);
			Assert.Equal(gameServer.GateAddress, login.Address);

			Session gate = Connect(login.Address);
			Assert.Equal(ErrorCode.OK, Wait<G2C_LoginGate>(gate.Call(new C2G_LoginGate { Key = login.Key, AccountId = login.AccountId }, false)).Error);
			G2C_UserInfo user = Wait<G2C_UserInfo>(gate.Call(new C2G_UserInfo(), true));
			Assert.Equal(login.AccountId, user.Info.NPlayerId);
			Assert.Equal("tester", user.Info.SName);
			// The login query is answered with Error 0.
			Assert.Equal(ErrorCode.OK, Wait<MH2C_Login_Query>(gate.Call(new C2MH_Login_Query(), true)).Error);
			gate.Dispose();
		}

		[Fact]
		public void AResponsesErrorReachesErrorCodeCallBackUnlessTheCallSaysNot()
		{
			GameServer gameServer = Server();
			Session realm = Connect(gameServer.RealmAddress);
			int reported = 0;
			realm.ErrorCodeCallBack = (error, message) => reported = error;

			C2R_Login empty = new C2R_Login { LoginInfo = new M_Login_Info { Account = "tester" } };
			Assert.Equal(C2R_LoginHandler.ERR_AccountOrPasswordEmpty, Wait<R2C_Login>(realm.Call(empty, false)).Error);
			Assert.Equal(0, reported);
			Assert.Equal(C2R_LoginHandler.ERR_AccountOrPasswordEmpty, Wait<R2C_Login>(realm.Call(empty)).Error);
			Assert.Equal(C2R_LoginHandler.ERR_AccountOrPasswordEmpty, reported);

			// A gate key is good for one login only.
			R2C_Login login = Wait<R2C_Login>(realm.Call(new C2R_Login { LoginInfo = new M_Login_Info { Account = "tester", Password = "secret" } }));
			realm.Dispose();
			Session gate = Connect(login.Address);
			Assert.Equal(ErrorCode.OK, Wait<G2C_LoginGate>(gate.Call(new C2G_LoginGate { Key = login.Key, AccountId = login.AccountId })).Error);
			Assert.Equal(C2G_LoginGateHandler.ERR_GateKeyRefused, Wait<G2C_LoginGate>(gate.Call(new C2G_LoginGate { Key = login.Key, AccountId = login.AccountId })).Error);
			gate.Dispose();
		}

		[Fact]
		public void PushedMessagesReachTheirHandlers()
		{
			GameServer gameServer = Server();
			JpInfoComponent jp = ETHotfix.Game.Scene.GetComponent<JpInfoComponent>() ?? ETHotfix.Game.Scene.AddComponent<JpInfoComponent>();
			Session realm = Connect(gameServer.RealmAddress);
			R2C_Login login = Wait<R2C_Login>(realm.Call(new C2R_Login { LoginInfo = new M_Login_Info { Account = "pushed", Password = "secret" } }));
			realm.Dispose();
			Session gate = Connect(login.Address);
			Wait<G2C_LoginGate>(gate.Call(new C2G_LoginGate { Key = login.Key, AccountId = login.AccountId }));

			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				// An [ETModel.MessageHandler] with Run(ETModel.Session, …): its JSON reader refuses this text, and the
				// handler's error is logged; then a [MessageHandler] with Run(Session, …).
				gameServer.GateSessionOf(login.AccountId).Send(new M2C_Room_Transmit { Msg = "{" });
				gameServer.GateSessionOf(login.AccountId).Send(new MP2C_SlotsDFDC_JP { Grand = 12345 });
				Player.RunUntil(() => jp.Slots_DFDC_JpInfo.Grand == 12345);
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.Contains("JsonException", output.ToString());
			Assert.DoesNotContain("no handler", output.ToString());
			gate.Dispose();
		}

		[Fact]
		public void ACallOnAConnectionThatFailsEndsInAnExceptionAfterErrorCallback()
		{
			Player.Start();
			TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
			unused.Start();
			int port = ((IPEndPoint)unused.LocalEndpoint).Port;
			unused.Stop();

			ETModel.Session network = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create($"127.0.0.1:{port}");
			Session session = ETHotfix.ComponentFactory.Create<Session, ETModel.Session>(network);
			int socketError = 0;
			network.ErrorCallback += (s, error) => socketError = error;

			ETTask<IResponse> call = session.Call(new C2R_Login { LoginInfo = new M_Login_Info() });
			Player.RunUntil(() => call.IsCompleted);
			Assert.NotEqual(0, socketError);
			Assert.True(session.IsDisposed);
			Assert.Throws<Exception>(() => call.GetResult());
		}
	}
}
