// Stand-in for the game server: a photo of the player's own: its icon becomes the player id (as the client looks photos up).
using ETHotfix;

namespace Server
{
	public class C2MH_Upload_IconHandler : Handler<C2MH_Upload_Icon, Actor_ReturnWithState>
	{
		protected override void Run(ServerSession session, C2MH_Upload_Icon request, Actor_ReturnWithState response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			player.Info.SPic = player.Info.NPlayerId.ToString();
		}
	}
}
