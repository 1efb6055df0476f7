// Stand-in for the game server: what it keeps for chat, friends, gifting and the gift password.
// Each account's social side (friends, friend requests, blacklist, private messages not yet
// acknowledged, the gift password and the security answers) beside its lobby profile (LobbyPlayer:
// the gold red packets and gifts take and give, the VIP level, the chat settings and the password
// state the client reads), the world chat with its red packets, and the gift records. An account
// starts with OpeningGold and VIP 1 (OpeningVipExp), so that it can send red packets and gifts.
// A player's friends online are pushed its row as it logs in or leaves and sits at a table or leaves it.
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace Server
{
	public sealed class SocialPlayer
	{
		public const long OpeningGold = 10000000000L;
		/// <summary>VIP 1 in the VIP table: the first level that may give gold.</summary>
		public const long OpeningVipExp = 100;
		/// <summary>Gold an account may give a day.</summary>
		public const long DailyGiveGold = 10000000000L;
		/// <summary>The gifting fee, per mille of the gift.</summary>
		public const int Poundage = 50;
		/// <summary>Gold the giver keeps at least.</summary>
		public const long KeepGold = 100000L;
		public const int MaxFriendCount = 100;

		public long AccountId;
		/// <summary>The lobby profile of the account (LobbyPlayer.Info), the client's UserInfo.</summary>
		public UserInfo Profile;
		public string Name => this.Profile.SName;
		public long Gold { get => this.Profile.NGold; set => this.Profile.NGold = value; }
		public int Vip => LobbyRules.VipLevel(this.Profile.VipExp);
		public long GiveRemained = DailyGiveGold;
		public readonly List<long> Friends = new List<long>();
		/// <summary>Players who asked to be this one's friend, oldest first.</summary>
		public readonly List<long> Applicants = new List<long>();
		public readonly List<long> Blacklist = new List<long>();
		/// <summary>Players this one gave gold to, the latest last.</summary>
		public readonly List<long> GiftHistory = new List<long>();
		public bool RejectStrangersMessage { get => this.Profile.IsRejectStrangersMessage; set => this.Profile.IsRejectStrangersMessage = value; }
		public bool RejectFriendApply { get => this.Profile.IsRejectFriendApply; set => this.Profile.IsRejectFriendApply = value; }
		/// <summary>Private messages to this player the client has not acknowledged.</summary>
		public readonly List<M_PrivateChatMessage> NotAcked = new List<M_PrivateChatMessage>();
		private string giftPassword;
		/// <summary>Six digits, or null while none is set (the profile's GiftPasswordState follows it).</summary>
		public string GiftPassword
		{
			get => this.giftPassword;
			set
			{
				this.giftPassword = value;
				this.Profile.GiftPasswordState = value != null ? (int)ETPayCodeState.SetPassWord : (int)EPayCodeState.NoHave;
			}
		}
		/// <summary>1: the password is asked once a login (EPayCodeVerifyState.OpenOnceVerify); 0: every gift.</summary>
		public int GiftOpenFirstLoginVerify { get => this.Profile.GiftOpenFirstLoginVerify; set => this.Profile.GiftOpenFirstLoginVerify = value; }
		/// <summary>The gate session whose login has given the password once.</summary>
		public ServerSession VerifiedSession;
		/// <summary>Security question type -> answer.</summary>
		public readonly Dictionary<int, string> VerifyAnswers = new Dictionary<int, string>();
		public long OfflineTime = DateTime.UtcNow.Ticks;
	}

	/// <summary>A gift of gold and what became of it; Record.Type is its state (see the constants).</summary>
	public sealed class SocialGift
	{
		public const int Untreated = 0;
		public const int Refused = 1;
		public const int Accepted = 2;

		public Largess_Record Record;
		public long SenderId => this.Record.SenderInfo.Id;
		public long ReceiverId => this.Record.ReceivedInfo.Id;
	}

	public sealed partial class GameServer
	{
		public const int MaxWorldChat = 50;

		private readonly Dictionary<long, SocialPlayer> socialPlayers = new Dictionary<long, SocialPlayer>();
		private readonly Random socialRandom = new Random();
		private long lastRedPacketId;
		private long lastGiftId;

		/// <summary>The newest world chat messages, oldest first; red packets among them change as they are opened.</summary>
		public readonly List<M_ChatMessage_Public> WorldChat = new List<M_ChatMessage_Public>();

		public readonly Dictionary<long, M_RedPacket_Info> RedPackets = new Dictionary<long, M_RedPacket_Info>();

		public readonly Dictionary<long, SocialGift> Gifts = new Dictionary<long, SocialGift>();

		/// <summary>The social side of an account that has logged in, or null for an id no account has.</summary>
		public SocialPlayer SocialOf(long accountId)
		{
			if (this.socialPlayers.TryGetValue(accountId, out SocialPlayer player))
			{
				return player;
			}
			string account = this.AccountOf(accountId);
			if (account == null)
			{
				return null;
			}
			if (!this.lobbyPlayers.TryGetValue(accountId, out LobbyPlayer lobbyPlayer))
			{
				lobbyPlayer = new LobbyPlayer(accountId, account) { Server = this };
				this.lobbyPlayers.Add(accountId, lobbyPlayer);
			}
			player = new SocialPlayer { AccountId = accountId, Profile = lobbyPlayer.Info };
			player.Gold += SocialPlayer.OpeningGold;
			player.Profile.VipExp = Math.Max(player.Profile.VipExp, SocialPlayer.OpeningVipExp);
			this.socialPlayers[accountId] = player;
			return player;
		}

		public IEnumerable<SocialPlayer> SocialPlayers => this.accountIds.Values.Select(this.SocialOf);

		/// <summary>The session of an account that is logged in on the gate now, or null.</summary>
		public ServerSession OnlineSessionOf(long accountId)
		{
			ServerSession session = this.GateSessionOf(accountId);
			return session != null && session.IsConnected ? session : null;
		}

		/// <summary>Sends a push to the account if it is online.</summary>
		public void Push(long accountId, ETHotfix.IMessage message)
		{
			this.OnlineSessionOf(accountId)?.Send(message);
		}

		public M_Role_Base_Info RoleOf(SocialPlayer player)
		{
			bool online = this.OnlineSessionOf(player.AccountId) != null;
			long tableId = this.lobbyPlayers[player.AccountId].TableId;
			return new M_Role_Base_Info
			{
				Id = player.AccountId,
				Name = player.Name,
				Pic = player.Profile.SPic,
				Vip = player.Vip,
				PlayerType = player.Profile.PlayerType,
				HeadFrame = player.Profile.HeadFrame,
				// 0 offline, 1 in the lobby, else the table sat at (its room and number, as the client reads it).
				Postion = !online ? 0 : tableId != 0 ? tableId : 1,
				OfflineTimeStamp = player.OfflineTime,
				PlayerState = player.Profile.PlayerState,
			};
		}

		/// <summary>Tells the player's online friends its row (MH2C_Update_Friend_Position_Push): as it logs in or leaves, sits at a table or leaves it.</summary>
		public void PushPosition(long accountId)
		{
			if (this.socialPlayers.TryGetValue(accountId, out SocialPlayer player))
			{
				M_Role_Base_Info role = this.RoleOf(player);
				player.Friends.ForEach(friend => this.Push(friend, new MH2C_Update_Friend_Position_Push { Infos = { role } }));
			}
		}

		/// <summary>A session ended: if the account was on it, it is offline from now.</summary>
		internal void Left(ServerSession session)
		{
			lock (this.handleLock)
			{
				if (session.AccountId != 0 && this.GateSessionOf(session.AccountId) == session && this.socialPlayers.TryGetValue(session.AccountId, out SocialPlayer player))
				{
					player.OfflineTime = DateTime.UtcNow.Ticks;
					this.PushPosition(session.AccountId);
				}
			}
		}

		public M_ChatUser_Info ChatUserOf(SocialPlayer player)
		{
			return new M_ChatUser_Info
			{
				Id = player.AccountId, Name = player.Name, Pic = player.Profile.SPic, Vip = player.Vip, PlayerType = player.Profile.PlayerType,
				HeadFrame = player.Profile.HeadFrame,
			};
		}

		/// <summary>The profile another player sees: 0 not a friend, 1 asked, 2 friend; blacklisted 1 when the viewer blocks them.</summary>
		public M_Role_Info RoleInfoOf(SocialPlayer player, SocialPlayer viewer)
		{
			int friendState = 0;
			if (viewer != null && viewer.Friends.Contains(player.AccountId))
			{
				friendState = 2;
			}
			else if (viewer != null && player.Applicants.Contains(viewer.AccountId))
			{
				friendState = 1;
			}
			return new M_Role_Info
			{
				BaseInfo = this.RoleOf(player),
				PlayerRecord = this.RecordOf(this.lobbyPlayers[player.AccountId]),
				Gold = player.Gold,
				FriendState = friendState,
				BlacklistState = viewer != null && viewer.Blacklist.Contains(player.AccountId) ? 1 : 0,
			};
		}

		public void AddWorldChat(M_ChatMessage_Public message)
		{
			this.WorldChat.Add(message);
			if (this.WorldChat.Count > MaxWorldChat)
			{
				this.WorldChat.RemoveAt(0);
			}
			foreach (SocialPlayer player in this.SocialPlayers.ToList())
			{
				this.Push(player.AccountId, new CHAT2C_ChatMessage { ChatMessage = message });
			}
		}

		public M_RedPacket_Info NewRedPacket(SocialPlayer sender, string description, int count, long gold)
		{
			M_RedPacket_Info info = new M_RedPacket_Info
			{
				Id = ++this.lastRedPacketId,
				Description = description ?? "",
				TotalCount = count,
				RemainingCount = count,
				TotalGold = gold,
				RemainingGold = gold,
				Sender = this.ChatUserOf(sender),
			};
			this.RedPackets[info.Id] = info;
			return info;
		}

		/// <summary>One share of what is left: the last share takes the rest, the others a random part that leaves each later share at least 1.</summary>
		public long NextShare(M_RedPacket_Info info)
		{
			if (info.RemainingCount <= 1)
			{
				return info.RemainingGold;
			}
			long most = info.RemainingGold - (info.RemainingCount - 1);
			long average = info.RemainingGold / info.RemainingCount;
			long upper = Math.Max(1, Math.Min(most, average * 2 - 1));
			return this.socialRandom.NextInt64(1, upper + 1);
		}

		public SocialGift NewGift(SocialPlayer sender, SocialPlayer receiver, long gold)
		{
			SocialGift gift = new SocialGift
			{
				Record = new Largess_Record
				{
					Id = ++this.lastGiftId,
					SenderInfo = this.RoleOf(sender),
					ReceivedInfo = this.RoleOf(receiver),
					Count = gold,
					Type = SocialGift.Untreated,
					CreateTime = DateTime.UtcNow.Ticks,
				}
			};
			this.Gifts[gift.Record.Id] = gift;
			return gift;
		}

		/// <summary>
		/// Passes a private message on: to the receiver (kept until acknowledged) unless they block
		/// the sender or take no messages from strangers, and back to the sender.
		/// </summary>
		public void SendPrivate(SocialPlayer sender, SocialPlayer receiver, string content, M_GiveGift_Info gift)
		{
			M_PrivateChatMessage message = new M_PrivateChatMessage
			{
				Message = new M_ChatMessage_TimeStamp
				{
					ChatMessage = new M_ChatMessage { ChatUserInfo = this.ChatUserOf(sender), Content = content ?? "" },
					TimeStamp = DateTime.UtcNow.Ticks,
				},
				GiveGift = gift,
			};
			bool refused = receiver.Blacklist.Contains(sender.AccountId)
					|| (receiver.RejectStrangersMessage && !receiver.Friends.Contains(sender.AccountId));
			if (!refused || gift != null)
			{
				receiver.NotAcked.Add(message);
				this.Push(receiver.AccountId, new CHAT2C_PrivateChatMessage { AccountId = sender.AccountId, Message = message });
			}
			this.Push(sender.AccountId, new CHAT2C_PrivateChatMessage { AccountId = receiver.AccountId, Message = message });
		}

		public void RemoveFriend(SocialPlayer player, SocialPlayer other)
		{
			player.Friends.Remove(other.AccountId);
			other.Friends.Remove(player.AccountId);
		}
	}

	public sealed partial class ServerSession
	{
		public bool IsConnected => this.client.Connected;
	}
}
