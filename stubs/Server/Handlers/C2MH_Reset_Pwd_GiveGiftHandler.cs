// Stand-in for the game server: a new gift password for two security answers. State
// (EChangePayCodeState): Success; 1 an answer is wrong; 2 the new password is not six digits.
using System.Text.RegularExpressions;
using ETHotfix;

namespace Server
{
	public class C2MH_Reset_Pwd_GiveGiftHandler : Handler<C2MH_Reset_Pwd_GiveGift, MH2C_Reset_Pwd_GiveGift>
	{
		public const int AnswerWrong = 1;
		public const int FormatWrong = 2;

		protected override void Run(ServerSession session, C2MH_Reset_Pwd_GiveGift request, MH2C_Reset_Pwd_GiveGift response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (!IsAnswer(player, request.Type1, request.Info1) || !IsAnswer(player, request.Type2, request.Info2) || request.Type1 == request.Type2)
			{
				response.State = AnswerWrong;
				return;
			}
			if (request.Pwd == null || !Regex.IsMatch(request.Pwd, "^[0-9]{6}$"))
			{
				response.State = FormatWrong;
				return;
			}
			player.GiftPassword = request.Pwd;
			response.State = (int)EChangePayCodeState.Success;
		}

		private static bool IsAnswer(SocialPlayer player, int type, string answer)
		{
			return player.VerifyAnswers.TryGetValue(type, out string set) && set == answer?.Trim();
		}
	}
}
