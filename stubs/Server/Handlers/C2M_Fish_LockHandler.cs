// Stand-in for the game server: the fish a player locks (all nought: the lock let go), passed on to
// the other players at the table (M2C_Fish_Lock).
using ETHotfix;

namespace Server
{
	public class C2M_Fish_LockHandler : Handler<C2M_Fish_Lock>
	{
		protected override void Run(ServerSession session, C2M_Fish_Lock message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			session.Server.SendToOthersAtTable(player, new M2C_Fish_Lock
			{
				RoleId = player.Info.NPlayerId, NLockFishId = message.NLockFishId, NLockFishType = message.NLockFishType,
				NLockInsFishID = message.NLockInsFishID,
			});
		}
	}
}
