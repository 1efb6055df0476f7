// Stand-in for the game server: the seven-day sign-in: the next day's gold (SevenSignInConfig), State 1 when signed in today.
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
			player.Info.SignInDays = player.Info.SignInDays + 1 > 7? 1 : player.Info.SignInDays + 1;
			long gold = long.Parse(LobbyRules.Row<SevenSignInConfig>(player.Info.SignInDays).AwardContent);
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(player, RewardSourceType.SignIn, gold) });
		}
	}
}
