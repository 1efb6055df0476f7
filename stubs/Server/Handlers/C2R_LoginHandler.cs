// Stand-in for the game server: the realm login. A guest, Facebook or Apple login needs an account;
// any other (phone, ID) also a password: an account takes the password of its first login (or of a
// login with the verify code sent to it, which registers a phone) and then asks for it; an ID login
// names the player id of an account whose password is set. An account whose security answers are set and
// that logs in from another device than its last is asked two of them (VerifyInfo, no key); else the
// answer names the gate (its address from the setting) and a key it will take once.
using ETHotfix;

namespace Server
{
	public class C2R_LoginHandler : Handler<C2R_Login, R2C_Login>
	{
		public const int ERR_AccountOrPasswordEmpty = 200101;

		protected override void Run(ServerSession session, C2R_Login request, R2C_Login response)
		{
			GameServer server = session.Server;
			M_Login_Info info = request.LoginInfo;
			bool byPassword = info != null && info.Opt != (int)LoginSdkType.GUEST && info.Opt != (int)LoginSdkType.FACEBOOK && info.Opt != (int)LoginSdkType.Apple;
			if (info == null || string.IsNullOrEmpty(info.Account) || (byPassword && string.IsNullOrEmpty(info.Password)))
			{
				response.Error = ERR_AccountOrPasswordEmpty;
				return;
			}
			string account = info.Account;
			if (info.Opt == (int)LoginSdkType.IDLOGIN)
			{
				account = server.AccountOfId(info.Account);
				if (account == null || server.PasswordOf(account) == null)
				{
					response.Error = GameServer.ERR_AccountNotFound;
					return;
				}
			}
			if (byPassword)
			{
				if (!string.IsNullOrEmpty(info.SignCode))
				{
					if (!server.TakeVerifyCode(account, info.SignCode))
					{
						response.Error = GameServer.ERR_VerifyCodeWrong;
						return;
					}
					server.SetPassword(account, info.Password);
				}
				else if (server.PasswordOf(account) == null)
				{
					server.SetPassword(account, info.Password);
				}
				else if (server.PasswordOf(account) != info.Password)
				{
					response.Error = GameServer.ERR_PasswordWrong;
					return;
				}
			}
			response.AccountId = server.AccountIdOf(account);
			if (byPassword)
			{
				server.SocialOf(response.AccountId).Profile.IsHavePassword = true;
			}
			int[] questions = server.QuestionsFor(response.AccountId, info.DeviceId);
			if (questions.Length > 0)
			{
				response.VerifyInfo.AddRange(questions);
				return;
			}
			server.SetLastDevice(response.AccountId, info.DeviceId);
			response.Key = server.NewGateKey(response.AccountId);
			response.Address = server.GateAddress;
		}
	}
}
