// Stand-in for the game server: the gate login. Takes a key the realm handed out for that account;
// the session then belongs to the account, and a session the account is still on is told it logged
// in elsewhere (RG2C_Kick type 2) and closed (the server takes no more requests from it); the
// player starts in the lobby, out of any seat it had, and its friends online are told it is there.
// A banned account (the setting's Banned) is told so (RG2C_Kick type 1 with its days and the time
// it ends, UTC ticks) and refused.
using System;
using ETHotfix;

namespace Server
{
	public class C2G_LoginGateHandler : Handler<C2G_LoginGate, G2C_LoginGate>
	{
		public const int ERR_GateKeyRefused = 200102;

		protected override void Run(ServerSession session, C2G_LoginGate request, G2C_LoginGate response)
		{
			if (!session.Server.TakeGateKey(request.Key, out long accountId) || accountId != request.AccountId)
			{
				response.Error = ERR_GateKeyRefused;
				return;
			}
			int days = session.Server.BannedDays(session.Server.AccountOf(accountId));
			if (days > 0)
			{
				session.Send(new RG2C_Kick { Type = 1, Days = days, AccountId = accountId, ForbiddenTime = DateTime.UtcNow.AddDays(Math.Min(days, 36500)).Ticks });
				response.Error = GameServer.ERR_AccountBanned;
				return;
			}
			ServerSession before = session.Server.GateSessionOf(accountId);
			if (before != null && before != session && before.Connected)
			{
				before.Send(new RG2C_Kick { Type = 2, AccountId = accountId });
				before.Shutdown();
			}
			session.Server.EnterGate(session, accountId);
			// The client starts in the lobby: a seat kept from a session before is left.
			LobbyPlayer player = session.Server.LobbyPlayerOf(accountId);
			if (player != null)
			{
				session.Server.StandUp(player);
				player.RoomId = 0;
			}
			session.Server.PushPosition(accountId);
		}
	}
}
