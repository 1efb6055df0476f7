// Stand-in for the game server: the lobby's game list. C2G_Game_State gets no answer; the gate pushes
// M2C_Game_State with every game the client can enter (an EServerGameId with a room in EServerMapId),
// in that order, with the players seated at its tables.
using System;
using ETHotfix;

namespace Server
{
	public class C2G_Game_StateHandler : Handler<C2G_Game_State>
	{
		protected override void Run(ServerSession session, C2G_Game_State message)
		{
			Push(session);
		}

		/// <summary>Pushes the game list to the session (also after the developer panel's level change).</summary>
		public static void Push(ServerSession session)
		{
			M2C_Game_State push = new M2C_Game_State();
			foreach (EServerGameId gameId in Enum.GetValues(typeof(EServerGameId)))
			{
				if (!Array.Exists(Enum.GetNames(typeof(EServerMapId)), room => room.StartsWith(gameId + "_Room_")))
				{
					continue;
				}
				push.GameStates.Add(new M_Game_State { GameId = (int) gameId, Num = session.Server.SeatedIn((int) gameId), State = 0 });
			}
			session.Send(push);
		}
	}
}
