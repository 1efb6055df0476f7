// Stand-in for the game server: the lobby's side of a player, kept for the life of the server. Its
// profile is the UserInfo the client is given (C2G_UserInfo), so gold, VIP experience, name and
// the rest change where the lobby's requests change them; the room it is in and its seat, the mails,
// the sign-in, the monthly cards and the other lobby state sit beside it.
using System.Collections.Generic;
using ETHotfix;

namespace Server
{
	public sealed class LobbyPlayer
	{
		public readonly UserInfo Info;

		/// <summary>The room (EServerMapId *_Room_*) last entered, 0 in the lobby.</summary>
		public int RoomId;

		/// <summary>The table sat at and the seat, 0 and -1 when not seated.</summary>
		public long TableId;

		public int Pos = -1;

		/// <summary>Told its gold no longer covers its bet at the table (GameServer.TakeBet), until it covers one again.</summary>
		public bool GoldShortTold;

		/// <summary>The server the account is on.</summary>
		public GameServer Server;

		/// <summary>The store products (their ids) the server credited to the account, the latest last.</summary>
		public readonly List<string> Bought = new List<string>();

		public LobbyPlayer(long accountId, string account)
		{
			this.Info = new UserInfo { NPlayerId = accountId, SName = account ?? "", SPic = "1", ModifyNameRemainedNum = 1, CanSwitchPlayerStateNum = 3,
				JjjRemainedNum = LobbyFeatures.ReliefTimes, IsNewPlayer = true, SignInDays = 1 };
		}

		/// <summary>How the player shows to others: at a table, in a rank.</summary>
		public M_Role_Show_Info ShowInfo()
		{
			return new M_Role_Show_Info
			{
				Id = this.Info.NPlayerId, Name = this.Info.SName, Pic = this.Info.SPic, FGold = this.Info.NGold,
				Vip = LobbyRules.VipLevel(this.Info.VipExp), PlayerType = this.Info.PlayerType, PlayerState = this.Info.PlayerState,
				HeadFrame = this.Info.HeadFrame,
			};
		}
	}

	public sealed partial class GameServer
	{
		private readonly Dictionary<long, LobbyPlayer> lobbyPlayers = new Dictionary<long, LobbyPlayer>();

		/// <summary>The lobby state of the account logged in on the session, made at its first request.</summary>
		public LobbyPlayer PlayerOf(ServerSession session)
		{
			if (!this.lobbyPlayers.TryGetValue(session.AccountId, out LobbyPlayer player))
			{
				player = new LobbyPlayer(session.AccountId, session.Account) { Server = this };
				this.lobbyPlayers.Add(session.AccountId, player);
			}
			return player;
		}
	}
}
