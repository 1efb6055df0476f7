// Stand-in for the game server: with the gift password, close it (ERequestChangeType.ClosePassWord)
// or have it asked once a login (OpenOnceVerify) or for every gift (CloseOnceVerify). State
// (EChangeVerifyState): Success; 1 the password is wrong (or none is set).
using ETHotfix;

namespace Server
{
	public class C2MH_GiftPassword_StateHandler : Handler<C2MH_GiftPassword_State, MH2C_GiftPassword_State>
	{
		public const int PasswordWrong = 1;

		protected override void Run(ServerSession session, C2MH_GiftPassword_State request, MH2C_GiftPassword_State response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (player.GiftPassword == null || request.Password != player.GiftPassword)
			{
				response.State = PasswordWrong;
				return;
			}
			switch ((ERequestChangeType)request.Type)
			{
				case ERequestChangeType.ClosePassWord:
					player.GiftPassword = null;
					player.GiftOpenFirstLoginVerify = (int)EPayCodeVerifyState.CloseOnceVerify;
					break;
				case ERequestChangeType.OpenOnceVerify:
					player.GiftOpenFirstLoginVerify = (int)EPayCodeVerifyState.OpenOnceVerify;
					break;
				case ERequestChangeType.CloseOnceVerify:
					player.GiftOpenFirstLoginVerify = (int)EPayCodeVerifyState.CloseOnceVerify;
					break;
			}
			response.State = (int)EChangeVerifyState.Success;
		}
	}
}
