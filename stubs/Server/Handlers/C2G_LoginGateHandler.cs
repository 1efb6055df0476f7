// Stand-in for the game server: the gate login. Takes a key the realm handed out for that account;
// the session then belongs to the account.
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
			session.Server.EnterGate(session, accountId);
		}
	}
}
