// Stand-in for the game server: a verification code for a phone to bind. The stand-in sends no SMS:
// the code (the phone number's last six digits) is written to the server's console instead.
using ETHotfix;

namespace Server
{
	public class C2G_Phone_SignHandler : Handler<C2G_Phone_Sign>
	{
		protected override void Run(ServerSession session, C2G_Phone_Sign message)
		{
			LobbyFeatures features = session.Server.FeaturesOf(session);
			features.PhoneCodes[message.PhoneNum] = LobbyFeatures.CodeOf(message.PhoneNum);
			session.Server.Say($"verification code for {message.PhoneNum}: {features.PhoneCodes[message.PhoneNum]}");
		}
	}
}
