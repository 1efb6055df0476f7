// Stand-in for the game server: the security questions of a player id, to find its password.
// State 0 with the three question types where the id's account has its answers set, else 1.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2R_AccountVerifyInfo_RequestHandler : Handler<C2R_AccountVerifyInfo_Request, R2C_AccountVerifyInfo_Request>
	{
		protected override void Run(ServerSession session, C2R_AccountVerifyInfo_Request request, R2C_AccountVerifyInfo_Request response)
		{
			SocialPlayer player = session.Server.AccountOf(request.AccountId) != null ? session.Server.SocialOf(request.AccountId) : null;
			if (player == null || player.VerifyAnswers.Count == 0)
			{
				response.State = 1;
				return;
			}
			response.Type.AddRange(player.VerifyAnswers.Keys.OrderBy(type => type));
		}
	}
}
