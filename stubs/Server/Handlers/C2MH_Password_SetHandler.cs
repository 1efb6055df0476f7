// Stand-in for the game server: the password of an account that has none (a guest's), with which its
// player id logs in (ID login). State 0: set; 1: the account has one already, or it is empty.
using ETHotfix;

namespace Server
{
	public class C2MH_Password_SetHandler : Handler<C2MH_Password_Set, MH2C_Password_Set>
	{
		protected override void Run(ServerSession session, C2MH_Password_Set request, MH2C_Password_Set response)
		{
			if (string.IsNullOrEmpty(request.Password) || session.Server.PasswordOf(session.Account) != null)
			{
				response.State = 1;
				return;
			}
			session.Server.SetPassword(session.Account, request.Password);
			session.Server.PlayerOf(session).Info.IsHavePassword = true;
		}
	}
}
