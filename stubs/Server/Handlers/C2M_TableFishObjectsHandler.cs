// Stand-in for the game server: a fishing table as the player sits down: who sits where with its
// cannon rate and gold as they are now (the player with the small games it left unplayed paid first, their pushes
// held until the client's next message, and its feathers: see FishSmallGames.cs), the background
// and the fish lines on screen; the special cannons it held are gone (FishSpecialCannons.cs). From
// then on the table's new fish lines are pushed to the player (M2C_FishLines, see FishTables.cs).
using ETHotfix;

namespace Server
{
	public class C2M_TableFishObjectsHandler : Handler<C2M_TableFishObjects, M2C_TableFishObjects>
	{
		protected override void Run(ServerSession session, C2M_TableFishObjects request, M2C_TableFishObjects response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (player.TableId == 0)
			{
				response.Error = GameServer.ERR_NotInRoom;
				return;
			}
			// The pays' pushes (a key drop) wait for the client's next message: the table they show at is
			// made from this answer.
			session.HoldPushes = true;
			session.Server.SettleSmallGames(player);
			session.HoldPushes = false;
			FishPlayer fishPlayer = session.Server.FishPlayerOf(player);
			M_Role_Show_Info[] seats = session.Server.SeatsAt(player.TableId);
			fishPlayer.Rate = 1;
			for (int pos = 0; pos < seats.Length; pos++)
			{
				if (seats[pos] != null)
				{
					LobbyPlayer seated = pos == player.Pos ? player : session.Server.LobbyPlayerOf(seats[pos].Id);
					response.Players.Add(new DeskFishRole
					{
						Pos = pos, ShowInfo = seated.ShowInfo(), PbNB1 = session.Server.FishPlayerOf(seated).Rate,
						Yumao = pos == player.Pos ? fishPlayer.Feathers : 0,
					});
				}
			}
			response.Setting = new TableSetting { Bg = session.Server.FishTableOf(player).Bg };
			response.Lines.AddRange(session.Server.FishLinesOnScreen(player));
			session.Server.DropSpecialCannons(player);
			session.Server.EnterFishTable(player);
		}
	}
}
