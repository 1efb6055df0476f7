// Stand-in for the game server: a phone bound to the account, with its first-bind gold; a code other than 6 digits or a phone bound already is refused.
using ETHotfix;

namespace Server
{
	public class C2G_Binding_PhoneHandler : Handler<C2G_Binding_Phone, G2C_Binding_Phone>
	{
		protected override void Run(ServerSession session, C2G_Binding_Phone request, G2C_Binding_Phone response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			if (request.Yanzhengma == null || request.Yanzhengma.Length != 6 || !string.IsNullOrEmpty(player.Info.Phone))
			{
				response.Error = LobbyFeatures.ERR_BindRefused;
				return;
			}
			player.Info.Phone = request.StrPhone;
			response.IsBinding = true;
			response.PhoneNum = request.StrPhone;
			response.Rewards = LobbyFeatures.Give(player, RewardSourceType.PhoneBinding, 50000);
		}
	}
}
