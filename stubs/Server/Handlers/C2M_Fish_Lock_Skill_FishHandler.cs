// Stand-in for the game server: the fish a player's lock skill aims at, passed on to the other players
// at the table (M2C_Fish_Lock_Skill_Fish).
using ETHotfix;

namespace Server
{
	public class C2M_Fish_Lock_Skill_FishHandler : Handler<C2M_Fish_Lock_Skill_Fish>
	{
		protected override void Run(ServerSession session, C2M_Fish_Lock_Skill_Fish message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			session.Server.SendToOthersAtTable(player, new M2C_Fish_Lock_Skill_Fish
			{
				RoleId = player.Info.NPlayerId, InstanceFishId = message.InstanceFishId, LockMode = message.LockMode,
			});
		}
	}
}
