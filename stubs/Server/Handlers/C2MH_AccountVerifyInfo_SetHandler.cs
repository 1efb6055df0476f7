// Stand-in for the game server: the player's three security questions and answers, set once.
// State 0: set; 1 they are set already (or not three different questions, or an answer is empty).
// The profile (IsAccountVerifyInfoSet) says they are set.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2MH_AccountVerifyInfo_SetHandler : Handler<C2MH_AccountVerifyInfo_Set, MH2C_AccountVerifyInfo_Set>
	{
		public const int Refused = 1;

		protected override void Run(ServerSession session, C2MH_AccountVerifyInfo_Set request, MH2C_AccountVerifyInfo_Set response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			int[] types = { request.Type1, request.Type2, request.Type3 };
			string[] answers = { request.Info1, request.Info2, request.Info3 };
			if (player.VerifyAnswers.Count > 0 || types.Distinct().Count() != 3 || answers.Any(string.IsNullOrWhiteSpace))
			{
				response.State = Refused;
				return;
			}
			for (int i = 0; i < 3; ++i)
			{
				player.VerifyAnswers[types[i]] = answers[i].Trim();
			}
			player.Profile.IsAccountVerifyInfoSet = true;
		}
	}
}
