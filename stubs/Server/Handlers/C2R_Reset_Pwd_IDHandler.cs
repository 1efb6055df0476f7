// Stand-in for the game server: a player id's new password, with two of its security answers.
// State 0: set; 1: an answer is wrong.
using ETHotfix;

namespace Server
{
	public class C2R_Reset_Pwd_IDHandler : Handler<C2R_Reset_Pwd_ID, R2C_Reset_Pwd_ID>
	{
		protected override void Run(ServerSession session, C2R_Reset_Pwd_ID request, R2C_Reset_Pwd_ID response)
		{
			string account = session.Server.AccountOf(request.AccountId);
			if (account == null || string.IsNullOrEmpty(request.Pwd)
				|| !session.Server.AnswersRight(request.AccountId, request.Type1, request.Info1, request.Type2, request.Info2))
			{
				response.State = 1;
				return;
			}
			session.Server.SetPassword(account, request.Pwd);
		}
	}
}
