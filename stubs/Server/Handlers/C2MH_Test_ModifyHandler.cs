// Stand-in for the game server: the developer panel: adds gold (Type 1) or VIP experience (2), or sets the level experience (4), and tells the client the new values (and a VIP level crossed, as the VIP reward; after a level, the game list, as C2G_Game_State, so that the lobby's tiles lock or open).
using ETHotfix;

namespace Server
{
	public class C2MH_Test_ModifyHandler : Handler<C2MH_Test_Modify>
	{
		protected override void Run(ServerSession session, C2MH_Test_Modify message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			M_Rewards rewards = new M_Rewards { Type = RewardSourceType.TableBegin + 1 };
			M_Rewardss rewardss = new M_Rewardss();
			rewardss.Rewardss.Add(rewards);
			switch (message.Type)
			{
				case 1:
					session.Server.GiveGold(player, message.Value);
					rewards.Rewards.Add(new M_Reward { Type = EGoodType.EGold, DiffValue = message.Value, FinalValue = player.Info.NGold });
					break;
				case 2:
					M_Rewards vipUp = Progress.AddVipExp(player, message.Value);
					if (vipUp != null)
					{
						rewardss.Rewardss.Add(vipUp);
					}
					rewards.Rewards.Add(new M_Reward { Type = EGoodType.EVipExp, DiffValue = message.Value, FinalValue = player.Info.VipExp });
					break;
				case 4:
					player.Info.Exp = message.Value;
					rewards.Rewards.Add(new M_Reward { Type = EGoodType.ELvExp, DiffValue = message.Value, FinalValue = message.Value });
					break;
			}
			session.Send(new G2C_Rewardss_Actor_Message { Rewardss = rewardss });
			if (message.Type == 4)
			{
				C2G_Game_StateHandler.Push(session);
			}
		}
	}
}
