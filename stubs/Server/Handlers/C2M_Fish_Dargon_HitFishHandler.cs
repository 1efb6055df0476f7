// Stand-in for the game server: a range cannon's shot reaching the fish it was locked on (Hw's
// InGameSkillComponent, the others' Lw_UserSkillComponent; RangeCannonComponent charged the player
// eight shots of rate Pb as it fired, Range_Bullet sends the hit only where it found the fish). The
// shot costs those eight shots, which the others at the table take off the player's seat
// (M2C_Fish_Lock_HitFish); the locked fish is hit as a bullet of that cost (see GameServer.HitFish),
// the other fish in range (HitFish) each as a bullet of rate Pb. The cannon is the client's from VIP
// 2, and in Hw's novice rooms from its level limit (RangeCannon_Experience): a shot of a player
// below that is refused, nothing taken.
using ETHotfix;

namespace Server
{
	public class C2M_Fish_Dargon_HitFishHandler : Handler<C2M_Fish_Dargon_HitFish>
	{
		/// <summary>The shots a range shot costs (RangeCannonComponent.Fire).</summary>
		public const int Shots = 8;

		protected override void Run(ServerSession session, C2M_Fish_Dargon_HitFish message)
		{
			LobbyPlayer player = session.Server.PlayerOf(session);
			long cost = (long) message.Pb * Shots;
			if (player.TableId == 0 || cost <= 0 || !MayFire(player) || !session.Server.TakeBet(player, cost))
			{
				return;
			}
			++session.Server.FishTableOf(player).Shots;
			session.Server.SendToOthersAtTable(player, new M2C_Fish_Lock_HitFish { RoleId = player.Info.NPlayerId, Gold = cost });
			session.Server.HitFish(session, message.MainFishId, message.Pb, cost);
			foreach (long id in message.HitFish)
			{
				if (id != message.MainFishId)
				{
					session.Server.HitFish(session, id, message.Pb, message.Pb);
				}
			}
		}

		/// <summary>Whether the client lets the player fire the range cannon (InGameSkillComponent.OnClickRangeButton, Lw_UserSkillComponent).</summary>
		public static bool MayFire(LobbyPlayer player)
		{
			if (LobbyRules.VipLevel(player.Info.VipExp) >= 2)
			{
				return true;
			}
			return GameServer.GameOfRoom(player.RoomId) == (int) EServerGameId.Fish_Hw
					&& LobbyRules.Row<RoomConfig>(player.RoomId)?.RoomRateIndex == (int) ERoomType.NewPlayer
					&& Progress.Level(player.Info.Exp) >= LobbyRules.Row<PlayerLevelLimitFunction>((long) EPlayerLevelLimitFunction.RangeCannon_Experience).UnLockLv;
		}
	}
}
