// Stand-in for the game server: the realm login. Any account and password that are not empty log
// in: the answer names the gate (its address from the setting) and a key it will take once.
using ETHotfix;

namespace Server
{
	public class C2R_LoginHandler : Handler<C2R_Login, R2C_Login>
	{
		public const int ERR_AccountOrPasswordEmpty = 200101;

		protected override void Run(ServerSession session, C2R_Login request, R2C_Login response)
		{
			M_Login_Info info = request.LoginInfo;
			if (info == null || string.IsNullOrEmpty(info.Account) || string.IsNullOrEmpty(info.Password))
			{
				response.Error = ERR_AccountOrPasswordEmpty;
				return;
			}
			response.AccountId = session.Server.AccountIdOf(info.Account);
			response.Key = session.Server.NewGateKey(response.AccountId);
			response.Address = session.Server.GateAddress;
		}
	}
}
