/*
 * Checks that messages decode cleanly into reused instances, and that request/response calls work
 * over TCP against a GameServer running in this process. Server() starts the Player runtime and
 * creates one shared GameServer the first time it is needed; the TCP tests then reuse it. Connect
 * wraps a fresh NetOuterComponent session in a hotfix Session. Wait steps the Player loop until a
 * call's task completes and then casts the result, because responses are handled only while that
 * loop runs. The pooled-message tests need no server: they read bytes straight into existing
 * objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ETHotfix;
using ETModel;
using Server;
using Xunit;
using Session = ETHotfix.Session;

namespace Tests
{
	/// <summary>The messages, the sessions over TCP and the server stand-in.</summary>
	public class ProtocolTests
	{
		/// <summary>
		/// Created once and shared by every test in the class, so later tests reuse its addresses
		/// and the accounts earlier tests made.
		/// </summary>
		private static GameServer server;

		/// <summary>The server stand-in in this process, on free ports so that a running one does not clash.</summary>
		private static GameServer Server()
		{
			// Called on every use, not only on creation, so the runtime is up before any session
			// is made.
			Player.Start();
			if (server == null)
			{
				server = Player.NewServer();
			}
			return server;
		}

		private static Session Connect(string address)
		{
			// The ETModel session does the socket work; the hotfix Session made over it is what
			// offers Call and ErrorCodeCallBack to these tests.
			return ETHotfix.ComponentFactory.Create<Session, ETModel.Session>(ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create(address));
		}

		private static T Wait<T>(ETTask<IResponse> call) where T : class
		{
			// Nothing completes without stepping the loop. GetResult is read only once the task is
			// done and throws if the call failed; the cast throws if the response is not a T.
			Player.RunUntil(() => call.IsCompleted);
			return (T)call.GetResult();
		}

		[Fact]
		public void APooledMessageReadAgainKeepsNoStaleField()
		{
			MH2C_Friend_List friends = new MH2C_Friend_List();
			byte[] two = ProtobufHelper.ToBytes(new MH2C_Friend_List { List = { new M_Role_Base_Info { Id = 1 }, new M_Role_Base_Info { Id = 2 } }, Error = 3 });
			// FromBytes fills the given instance rather than a new one. This first read gives List
			// two elements, so the next read has something to drop.
			ProtobufHelper.FromBytes(friends, two, 0, two.Length);
			Assert.Equal(2, friends.List.Count);

			// The list's element comes from the message pool: a recycled one keeps none of its old values.
			M_Role_Base_Info recycled = new M_Role_Base_Info { Id = 7, Name = "old", Vip = 4 };
			// Once recycled, this exact object is what the next decode of an M_Role_Base_Info
			// takes, as Assert.Same below confirms.
			ETHotfix.MessagePool.Instance.Recycle(recycled);
			byte[] one = ProtobufHelper.ToBytes(new MH2C_Friend_List { List = { new M_Role_Base_Info { Id = 9 } } });
			ProtobufHelper.FromBytes(friends, one, 0, one.Length);

			// The second message has one element and no Error, so the list shrinks to one and
			// Error goes back to 0 instead of keeping 3.
			Assert.Same(recycled, friends.List.Single());
			Assert.Equal(9, recycled.Id);
			Assert.Equal("", recycled.Name);
			Assert.Equal(0, recycled.Vip);
			Assert.Equal(0, friends.Error);
		}

		[Fact]
		public void APooledRewardOrItemMessageReadAgainKeepsNoStaleType()
		{
			// A zero type is not on the wire: the instance read again holds zero, not the type of its last message.
			M_Rewards rewards = new M_Rewards();
			// The first read sets both enum fields to nonzero values, so the second read, which
			// leaves them off the wire, shows whether they are reset.
			byte[] typed = ProtobufHelper.ToBytes(new M_Rewards { Type = RewardSourceType.Mail, Rewards = { new M_Reward { Type = EGoodType.EGold, DiffValue = 5 } } });
			ProtobufHelper.FromBytes(rewards, typed, 0, typed.Length);
			M_Reward reward = rewards.Rewards.Single();
			byte[] untyped = ProtobufHelper.ToBytes(new M_Rewards { Rewards = { new M_Reward { DiffValue = 6 } } });
			ProtobufHelper.FromBytes(rewards, untyped, 0, untyped.Length);
			// The same M_Reward instance is reused for the single element, so only the decode
			// itself can have reset its Type.
			Assert.Same(reward, rewards.Rewards.Single());
			Assert.Equal(RewardSourceType.RewardNone, rewards.Type);
			Assert.Equal(EGoodType.ENone, reward.Type);
			Assert.Equal(6, reward.DiffValue);

			MP2G_Sys_Item_Message sys = new MP2G_Sys_Item_Message();
			// The same check on a message whose Source and ItemType are enums; its int Type is 1
			// in both reads, so only the enums change.
			typed = ProtobufHelper.ToBytes(new MP2G_Sys_Item_Message { Type = 1, Source = RewardSourceType.Mail, ItemType = EMP2GSysType.ESysGold, Diff = 5 });
			ProtobufHelper.FromBytes(sys, typed, 0, typed.Length);
			untyped = ProtobufHelper.ToBytes(new MP2G_Sys_Item_Message { Type = 1, Diff = 6 });
			ProtobufHelper.FromBytes(sys, untyped, 0, untyped.Length);
			Assert.Equal(RewardSourceType.RewardNone, sys.Source);
			Assert.Equal(EMP2GSysType.ESysNone, sys.ItemType);

			// A message with an enum Type and no list; the second read omits Type and must leave
			// ENone.
			M2C_SysItem item = new M2C_SysItem();
			typed = ProtobufHelper.ToBytes(new M2C_SysItem { Type = EGoodType.EGold, DiffValue = 5 });
			ProtobufHelper.FromBytes(item, typed, 0, typed.Length);
			untyped = ProtobufHelper.ToBytes(new M2C_SysItem { DiffValue = 6 });
			ProtobufHelper.FromBytes(item, untyped, 0, untyped.Length);
			Assert.Equal(EGoodType.ENone, item.Type);
		}

		[Fact]
		public void TheLoginRequestsGetTheirPairedResponsesOverTcp()
		{
			GameServer gameServer = Server();

			Session realm = Connect(gameServer.RealmAddress);
			// The realm login returns the gate address, a key and the account id. The realm
			// session is disposed right after, because everything else goes through the gate.
			R2C_Login login = Wait<R2C_Login>(realm.Call(new C2R_Login { LoginInfo = new M_Login_Info { Account = "tester", Password = "secret" } }));
			realm.Dispose();
			Assert.Equal(ErrorCode.OK, login.Error);
			Assert.Equal(gameServer.GateAddress, login.Address);

			Session gate = Connect(login.Address);
			// The gate login passes false as Call's second argument, while the later calls pass
			// true; the next test shows that false keeps an error away from ErrorCodeCallBack.
			Assert.Equal(ErrorCode.OK, Wait<G2C_LoginGate>(gate.Call(new C2G_LoginGate { Key = login.Key, AccountId = login.AccountId }, false)).Error);
			G2C_UserInfo user = Wait<G2C_UserInfo>(gate.Call(new C2G_UserInfo(), true));
			// The id the realm gave must be the player id the gate reports, which ties both logins
			// to one account.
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
			// Holds the last error the callback saw; it stays 0 unless the callback runs.
			realm.ErrorCodeCallBack = (error, message) => reported = error;

			// No password is given, so the realm handler refuses with ERR_AccountOrPasswordEmpty.
			C2R_Login empty = new C2R_Login { LoginInfo = new M_Login_Info { Account = "tester" } };
			Assert.Equal(C2R_LoginHandler.ERR_AccountOrPasswordEmpty, Wait<R2C_Login>(realm.Call(empty, false)).Error);
			Assert.Equal(0, reported);
			// A Call with no flag does report the error to the callback.
			Assert.Equal(C2R_LoginHandler.ERR_AccountOrPasswordEmpty, Wait<R2C_Login>(realm.Call(empty)).Error);
			Assert.Equal(C2R_LoginHandler.ERR_AccountOrPasswordEmpty, reported);
			realm.Dispose();
		}

		[Fact]
		public void PushedMessagesReachTheirHandlers()
		{
			GameServer gameServer = Server();
			// Reuses the component if an earlier test added it, since the scene is shared across
			// tests.
			JpInfoComponent jp = ETHotfix.Game.Scene.GetComponent<JpInfoComponent>() ?? ETHotfix.Game.Scene.AddComponent<JpInfoComponent>();
			Session realm = Connect(gameServer.RealmAddress);
			R2C_Login login = Wait<R2C_Login>(realm.Call(new C2R_Login { LoginInfo = new M_Login_Info { Account = "pushed", Password = "secret" } }));
			realm.Dispose();
			Session gate = Connect(login.Address);
			Wait<G2C_LoginGate>(gate.Call(new C2G_LoginGate { Key = login.Key, AccountId = login.AccountId }));

			// Console output is captured because the handler's failure shows only as a log line;
			// the finally restores it even if the wait below throws.
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			try
			{
				// An [ETModel.MessageHandler] with Run(ETModel.Session, …): its JSON reader refuses this text, and the
				// handler's error is logged; then a [MessageHandler] with Run(Session, …).
				gameServer.GateSessionOf(login.AccountId).Send(new M2C_Room_Transmit { Msg = "{" });
				// Sent on the same connection after the bad message, so once Grand reads 12345 the
				// earlier message has been dispatched too.
				gameServer.GateSessionOf(login.AccountId).Send(new MP2C_SlotsDFDC_JP { Grand = 12345 });
				Player.RunUntil(() => jp.Slots_DFDC_JpInfo.Grand == 12345);
			}
			finally
			{
				Console.SetOut(console);
			}
			// The log must show the JSON failure and no "no handler" line, which proves both
			// messages reached a handler.
			Assert.Contains("JsonException", output.ToString());
			Assert.DoesNotContain("no handler", output.ToString());
			gate.Dispose();
		}

		[Fact]
		public void ACallLeftWaitingWhenItsSessionClosesEndsInAnExceptionNamingTheRequest()
		{
			Player.Start();
			// Binding to port 0 gets a free port; stopping the listener leaves nothing there, so
			// the connect that follows fails.
			TcpListener unused = new TcpListener(IPAddress.Loopback, 0);
			unused.Start();
			int port = ((IPEndPoint)unused.LocalEndpoint).Port;
			unused.Stop();

			ETModel.Session network = ETModel.Game.Scene.GetComponent<NetOuterComponent>().Create($"127.0.0.1:{port}");
			Session session = ETHotfix.ComponentFactory.Create<Session, ETModel.Session>(network);
			int socketError = 0;
			// Records the socket error the network session reports when the connect fails.
			network.ErrorCallback += (s, error) => socketError = error;

			ETTask<IResponse> call = session.Call(new C2R_Login { LoginInfo = new M_Login_Info() });
			Player.RunUntil(() => call.IsCompleted);
			Assert.NotEqual(0, socketError);
			Assert.True(session.IsDisposed);
			// The failed call's message names the request type and the socket error the session
			// ended with.
			Assert.Equal($"session disposed before the response to C2R_Login: error {socketError}", Assert.Throws<Exception>(() => call.GetResult()).Message);

			// Closed by the program (a logout) before the server answers.
			Session realm = Connect(Server().RealmAddress);
			call = realm.Call(new C2R_Login { LoginInfo = new M_Login_Info { Account = "tester", Password = "secret" } });
			// Disposing before the loop ever runs leaves the call unanswered. Disposal alone ends
			// the task, so GetResult throws without any stepping, with ERR_SessionDisposed in the
			// message.
			realm.Dispose();
			Assert.EndsWith($"C2R_Login: error {ErrorCode.ERR_SessionDisposed}", Assert.Throws<Exception>(() => call.GetResult()).Message);
		}
	}
}
