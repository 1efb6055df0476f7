// Stand-in for the game server: the player's profile, made from the account logged in on the gate
// (LobbyPlayer keeps it; the lobby's requests change it).
using ETHotfix;

namespace Server
{
	public class C2G_UserInfoHandler : Handler<C2G_UserInfo, G2C_UserInfo>
	{
		protected override void Run(ServerSession session, C2G_UserInfo request, G2C_UserInfo response)
		{
			// The social side first: an account's opening gold and VIP (SocialState).
			session.Server.SocialOf(session.AccountId);
			LobbyPlayer player = session.Server.PlayerOf(session);
			player.Info.IsCanGetMinimumFund = C2MH_MinimumFund_GetHandler.CanGet(player, session.Server.FeaturesOf(session));
			response.Info = player.Info;
		}
	}
}
