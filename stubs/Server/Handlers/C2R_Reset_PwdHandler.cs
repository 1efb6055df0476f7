// Stand-in for the game server: a phone account's new password, with the verify code sent to it.
using ETHotfix;

namespace Server
{
	public class C2R_Reset_PwdHandler : Handler<C2R_Reset_Pwd, R2C_Reset_Pwd>
	{
		protected override void Run(ServerSession session, C2R_Reset_Pwd request, R2C_Reset_Pwd response)
		{
			if (string.IsNullOrEmpty(request.Account) || session.Server.PasswordOf(request.Account) == null)
			{
				response.Error = GameServer.ERR_AccountNotFound;
				return;
			}
			if (!session.Server.TakeVerifyCode(request.Account, request.SignCode))
			{
				response.Error = GameServer.ERR_VerifyCodeWrong;
				return;
			}
			if (string.IsNullOrEmpty(request.Password))
			{
				response.Error = C2R_LoginHandler.ERR_AccountOrPasswordEmpty;
				return;
			}
			session.Server.SetPassword(request.Account, request.Password);
		}
	}
}
