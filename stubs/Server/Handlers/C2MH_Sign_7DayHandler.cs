// Stand-in for the game server: the seven-day sign-in, State 1 when signed in today. SignInDays is the
// day to sign next, as the client's sign-in page reads it: signing gives that day's gold
// (SevenSignInConfig) and moves it on a day as the client does (after day 7, day 1).
using ETHotfix;

namespace Server
{
	public class C2MH_Sign_7DayHandler : Handler<C2MH_Sign_7Day, MH2C_Sign_7Day>
	{
		protected override void Run(ServerSession session, C2MH_Sign_7Day request, MH2C_Sign_7Day response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.Info.IsSignIn)
			{
				response.State = 1;
				return;
			}
			player.Info.IsSignIn = true;
			long gold = long.Parse(LobbyRules.Row<SevenSignInConfig>(player.Info.SignInDays).AwardContent);
			player.Info.SignInDays = player.Info.SignInDays + 1 > 7? 1 : player.Info.SignInDays + 1;
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(player, RewardSourceType.SignIn, gold) });
		}
	}
}
