// Stand-in for the game server: setting the gift password (six digits). State
// (ESetPayCodeState): Success; FormatWrong; 2 one is set already. The answer carries the new
// password state and the once-a-login setting.
using System.Text.RegularExpressions;
using ETHotfix;

namespace Server
{
	public class C2MH_GiftPassword_SetHandler : Handler<C2MH_GiftPassword_Set, MH2C_GiftPassword_Set>
	{
		public const int HaveSet = 2;

		protected override void Run(ServerSession session, C2MH_GiftPassword_Set request, MH2C_GiftPassword_Set response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (player.GiftPassword != null)
			{
				response.State = HaveSet;
			}
			else if (request.Password == null || !Regex.IsMatch(request.Password, "^[0-9]{6}$"))
			{
				response.State = (int)ESetPayCodeState.FormatWrong;
			}
			else
			{
				player.GiftPassword = request.Password;
				response.State = (int)ESetPayCodeState.Success;
			}
			response.GiftPasswordState = player.GiftPassword != null ? (int)ETPayCodeState.SetPassWord : (int)EPayCodeState.NoHave;
			response.GiftOpenFirstLoginVerify = player.GiftOpenFirstLoginVerify;
		}
	}
}
