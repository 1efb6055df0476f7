// Stand-in for the game server: the tables the room screen asks for, with who sits where, pushed
// as one G2C_Table_Detail.
using ETHotfix;

namespace Server
{
	public class C2G_Table_DetailHandler : Handler<C2G_Table_Detail>
	{
		protected override void Run(ServerSession session, C2G_Table_Detail message)
		{
			G2C_Table_Detail push = new G2C_Table_Detail();
			foreach (long id in message.Ids)
			{
				push.Detail.Add(session.Server.TableDetail(id));
			}
			session.Send(push);
		}
	}
}
