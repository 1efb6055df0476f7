// Stand-in for the game server: a step of a fishing game's small game (the scratch card, the golden
// egg): see FishSmallGames.cs.
using ETHotfix;

namespace Server
{
	public class C2M_Little_StepHandler : Handler<C2M_Little_Step>
	{
		protected override void Run(ServerSession session, C2M_Little_Step message)
		{
			session.Server.PlaySmallGame(session, message.LittleId, message.Step, message.Index);
		}
	}
}
