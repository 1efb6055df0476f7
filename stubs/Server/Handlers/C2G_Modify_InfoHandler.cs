// Stand-in for the game server: a change of the profile: the name (free while renames are left, else 5,000,000,000 gold, told as a Push reward of less gold; not one another player has), the icon, the head frame (Value2), the signature or the WhatsApp number.
using System.Linq;
using ETHotfix;

namespace Server
{
	public class C2G_Modify_InfoHandler : Handler<C2G_Modify_Info, G2C_Modify_Info>
	{
		protected override void Run(ServerSession session, C2G_Modify_Info request, G2C_Modify_Info response)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			response.Type = request.Type;
			response.Value = request.Value;
			response.Value2 = request.Value2;
			switch ((EUpdateInfoType) request.Type)
			{
				case EUpdateInfoType.NickName:
					if (session.Server.LobbyPlayers.Any(p => p != player && p.Info.SName == request.Value))
					{
						response.State = ModifyInfoRet.ENickNameExist;
						break;
					}
					if (player.Info.ModifyNameRemainedNum > 0)
					{
						player.Info.ModifyNameRemainedNum--;
					}
					else if (player.Info.NGold < LobbyFeatures.RenameGold)
					{
						response.State = ModifyInfoRet.EGoldNoEnough;
						break;
					}
					else
					{
						session.Send(new G2C_Rewardss_Actor_Message { Rewardss = LobbyFeatures.Give(player, RewardSourceType.Push, -LobbyFeatures.RenameGold) });
					}
					player.Info.SName = request.Value;
					break;
				case EUpdateInfoType.Icon:
					player.Info.SPic = request.Value;
					break;
				case EUpdateInfoType.Signature:
					player.Info.Signature = request.Value;
					break;
				case EUpdateInfoType.WhatsApp:
					player.Info.WhatsAppNum = request.Value;
					break;
				case EUpdateInfoType.HeadFrame:
					player.Info.HeadFrame = request.Value2;
					break;
			}
			response.RemainedNum = player.Info.ModifyNameRemainedNum;
		}
	}
}
