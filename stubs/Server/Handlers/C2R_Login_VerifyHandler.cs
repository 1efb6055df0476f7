// Stand-in for the game server: the answers to the two security questions a login from another device
// was asked. State 0: right, the device is the account's from now on (the login may be sent again);
// 1: wrong.
using ETHotfix;

namespace Server
{
	public class C2R_Login_VerifyHandler : Handler<C2R_Login_Verify, R2C_Login_Verify>
	{
		protected override void Run(ServerSession session, C2R_Login_Verify request, R2C_Login_Verify response)
		{
			if (!session.Server.AnswersRight(request.AccountId, request.Type1, request.Info1, request.Type2, request.Info2))
			{
				response.State = 1;
				return;
			}
			session.Server.SetLastDevice(request.AccountId, request.DeviceId);
		}
	}
}
