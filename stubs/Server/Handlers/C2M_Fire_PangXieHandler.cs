// Stand-in for the game server: a Hw special cannon fired (the broach's and the electromagnetic
// cannon's shot, its direction "x_y" in thousandths), passed on to the other players at the table
// (M2C_Fire_PangXie), whose screens show the shot from the player's cannon. The broach cannon is
// settled then (see FishSpecialCannons.cs).
using ETHotfix;

namespace Server
{
	public class C2M_Fire_PangXieHandler : Handler<C2M_Fire_PangXie>
	{
		protected override void Run(ServerSession session, C2M_Fire_PangXie message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			session.Server.SpecialCannonFired(player, message.FishInstanceId);
			session.Server.SendToOthersAtTable(player, new M2C_Fire_PangXie { PlayerId = player.Info.NPlayerId, Direction = message.Direction });
		}
	}
}
