// Stand-in for the game server: a free gift bag (the new player's, the bind's, the good review's),
// once each (its bit in GiftBag), its gold the NowGoldNum of its GiftBagConfig row; State 1 when
// taken already.
using ETHotfix;

namespace Server
{
	public class C2MH_GiftBag_GetHandler : Handler<C2MH_GiftBag_Get, MH2C_GiftBag_Get>
	{
		protected override void Run(ServerSession session, C2MH_GiftBag_Get request, MH2C_GiftBag_Get response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			GiftBagConfig row = LobbyRules.Row<GiftBagConfig>(request.GiftBagType);
			if ((player.Info.GiftBag & request.GiftBagType) != 0 || request.GiftBagType == (int) EGiftBagType.FirstCharge || row == null)
			{
				response.State = 1;
			}
			else
			{
				player.Info.GiftBag |= request.GiftBagType;
				response.Rewards = LobbyFeatures.Give(player, RewardSourceType.NewPlayer, row.NowGoldNum);
			}
			response.GiftBag = player.Info.GiftBag;
			response.Gold = player.Info.NGold;
		}
	}
}
