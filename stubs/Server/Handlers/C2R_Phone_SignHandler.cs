// Stand-in for the game server: a verify code sent to a phone (the server prints it). Type 1
// registers: refused for a phone already registered; 3 finds the password: refused for a phone not
// registered; 2 binds the phone.
using ETHotfix;

namespace Server
{
	public class C2R_Phone_SignHandler : Handler<C2R_Phone_Sign, R2C_Phone_Sign>
	{
		public const int ERR_PhoneRegistered = 200106;

		protected override void Run(ServerSession session, C2R_Phone_Sign request, R2C_Phone_Sign response)
		{
			bool registered = session.Server.PasswordOf(request.PhoneNum ?? "") != null;
			if (string.IsNullOrEmpty(request.PhoneNum) || (request.Type == 3 && !registered))
			{
				response.Error = GameServer.ERR_AccountNotFound;
				return;
			}
			if (request.Type == 1 && registered)
			{
				response.Error = ERR_PhoneRegistered;
				return;
			}
			session.Server.NewVerifyCode(request.PhoneNum);
		}
	}
}
