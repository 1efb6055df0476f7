// Stand-in for the game server: a player's lock mode, passed on to the other players at the table (M2C_Fish_Lock_Skill).
using ETHotfix;

namespace Server
{
	public class C2M_Fish_Lock_SkillHandler : Handler<C2M_Fish_Lock_Skill>
	{
		protected override void Run(ServerSession session, C2M_Fish_Lock_Skill message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			session.Server.SendToOthersAtTable(player, new M2C_Fish_Lock_Skill { RoleId = player.Info.NPlayerId, LockMode = message.LockMode });
		}
	}
}
