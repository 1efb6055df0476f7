// Stand-in for the game server: the security questions the player answered, to reset the gift
// password by. State (EAccountVerifyState): HavePayCode, with the question types; 1 no gift password
// is set.
using ETHotfix;

namespace Server
{
	public class C2MH_AccountVerifyInfo_RequestHandler : Handler<C2MH_AccountVerifyInfo_Request, MH2C_AccountVerifyInfo_Request>
	{
		public const int NoPayCode = 0;

		protected override void Run(ServerSession session, C2MH_AccountVerifyInfo_Request request, MH2C_AccountVerifyInfo_Request response)
		{
			SocialPlayer player = session.Server.SocialOf(session.AccountId);
			if (player.GiftPassword == null)
			{
				response.State = NoPayCode;
				return;
			}
			response.State = (int)EAccountVerifyState.HavePayCode;
			response.Type.AddRange(player.VerifyAnswers.Keys);
		}
	}
}
