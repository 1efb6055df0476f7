// Stand-in for the game server: a VIP level's gift bag: once a level, up to the player's own (bit n of VipGiftBag is level n); its row's frame IconKuang sets bit IconKuang of TotalHeadFrame.
using ETHotfix;

namespace Server
{
	public class C2MH_VipGiftBag_GetHandler : Handler<C2MH_VipGiftBag_Get, MH2C_VipGiftBag_Get>
	{
		protected override void Run(ServerSession session, C2MH_VipGiftBag_Get request, MH2C_VipGiftBag_Get response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			int level = LobbyRules.VipLevel(player.Info.VipExp);
			VipConfig row = LobbyRules.Vip(request.Vip);
			if (request.Vip < 1 || request.Vip > level || row == null || (player.Info.VipGiftBag & (1 << request.Vip)) != 0)
			{
				response.State = 1;
			}
			else
			{
				player.Info.VipGiftBag |= 1 << request.Vip;
				player.Info.TotalHeadFrame |= 1 << row.IconKuang;
				session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(player, RewardSourceType.VipGiftBag, row.VipGold) });
			}
			response.VipGiftBag = player.Info.VipGiftBag;
			response.TotalHeadFrame = player.Info.TotalHeadFrame;
		}
	}
}
