// Stand-in for the game server: a mail read (1), its gold received (2, once: again is an error) or deleted (3); the answer carries the mail's new state.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2G_Mail_OptHandler : Handler<C2G_Mail_Opt, G2C_Mail_Opt>
	{
		protected override void Run(ServerSession session, C2G_Mail_Opt request, G2C_Mail_Opt response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			LobbyFeatures features = session.Server.FeaturesOf(session);
			M_Mail mail = features.Mails.Find(m => m.Id == request.MailId);
			response.MailId = request.MailId;
			if (mail == null)
			{
				return;
			}
			switch (request.Opt)
			{
				case 1:
					if (mail.State == (int) EMailState.Normal)
					{
						mail.State = (int) EMailState.MarkRead;
					}
					break;
				case 2:
					if (mail.State == (int) EMailState.AlreadyReceived || mail.Rewards.Count == 0)
					{
						response.Error = LobbyFeatures.ERR_MailReceived;
						return;
					}
					mail.State = (int) EMailState.AlreadyReceived;
					response.Rewards = LobbyFeatures.Give(player, RewardSourceType.Mail, mail.Rewards.Sum(r => r.DiffValue));
					break;
				case 3:
					features.Mails.Remove(mail);
					response.State = (int) EMailState.AlreadyDeleted;
					return;
			}
			response.State = mail.State;
		}
	}
}
