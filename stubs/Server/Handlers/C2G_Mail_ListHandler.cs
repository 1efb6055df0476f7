// Stand-in for the game server: the player's mails, newest first.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2G_Mail_ListHandler : Handler<C2G_Mail_List, G2C_Mail_List>
	{
		protected override void Run(ServerSession session, C2G_Mail_List request, G2C_Mail_List response)
		{
			response.Mails.AddRange(session.Server.FeaturesOf(session).Mails.OrderByDescending(mail => mail.CreateTime));
		}
	}
}
