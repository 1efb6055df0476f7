// Stand-in for the game server: the gifting fee (per mille) and the gold the player may still give
// today.
using ETHotfix;

namespace Server
{
	public class C2G_Largess_InfoHandler : Handler<C2G_Largess_Info, G2C_Largess_Info>
	{
		protected override void Run(ServerSession session, C2G_Largess_Info request, G2C_Largess_Info response)
		{
			response.Poundage = SocialPlayer.Poundage;
			response.RemainedGold = session.Server.SocialOf(session.AccountId).GiveRemained;
		}
	}
}
