// Stand-in for the game server: the lobby features' side of a player (sign-in, online rewards, relief
// gold, monthly cards, VIP gift bags, mails, the collected keys), made from the player's profile at
// its first request, and how rewards are given: the gold goes into the profile and the client is
// told what it got (M_Rewardss).
using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;

namespace Server
{
	public sealed class LobbyFeatures
	{
		/// <summary>A test order: no store took the payment, so none is credited.</summary>
		public const int ERR_OrderNotPaid = 200901;

		/// <summary>Relief gold asked for with gold left or none left today.</summary>
		public const int ERR_ReliefRefused = 200902;

		/// <summary>A phone bind with a wrong code or a phone bound already.</summary>
		public const int ERR_BindRefused = 200903;

		/// <summary>A rename once the free ones are used up.</summary>
		public const long RenameGold = 5000000000L;

		/// <summary>A mail's gold asked for again.</summary>
		public const int ERR_MailReceived = 200904;

		/// <summary>Purchases of each discount gift bag.</summary>
		public const int DiscountTimes = 5;

		/// <summary>Online rewards a day, and the wait between two.</summary>
		public const int OnlineTimes = 3;

		public static readonly TimeSpan OnlineWait = TimeSpan.FromMinutes(10);

		/// <summary>Relief gold a day.</summary>
		public const int ReliefTimes = 3;

		public int OnlineRemained = OnlineTimes;

		public long OnlineAwardTime;

		public readonly List<M_Mail> Mails = new List<M_Mail>();

		/// <summary>The keys collected this week in the games, and the indexes of the awards (CollectKeysConfig rows) taken.</summary>
		public int KeyCount = 7;

		public readonly List<int> KeyIndex = new List<int> { 0 };

		public bool DailyCardGot;

		public bool MinimumFundGot;

		/// <summary>The purchases made of each discount gift bag (by DisCountGiftBagConfig id), of DiscountTimes.</summary>
		public readonly Dictionary<int, int> DiscountBought = new Dictionary<int, int>();

		/// <summary>The verification codes given, by phone.</summary>
		public readonly Dictionary<string, string> PhoneCodes = new Dictionary<string, string>();

		private static long nextMailId = 1;

		/// <summary>A phone's verification code: its last six digits.</summary>
		public static string CodeOf(string phone)
		{
			string digits = new string(phone.Where(char.IsDigit).ToArray()).PadLeft(6, '0');
			return digits.Substring(digits.Length - 6);
		}

		public static long Now => DateTime.UtcNow.Ticks;

		/// <summary>The player's first mails: a welcome with gold and a notice without.</summary>
		public void MakeMails(LobbyPlayer player)
		{
			M_Role_Show_Info system = new M_Role_Show_Info { Id = 1, Name = "System", Pic = "1" };
			for (int i = 0; i < 3; i++)
			{
				M_Mail mail = new M_Mail
				{
					Id = nextMailId++, Sender = system, CreateTime = Now - TimeSpan.FromHours(i + 1).Ticks,
					EndTime = Now + TimeSpan.FromDays(7 - i).Ticks, Title = $"Mail {i + 1} for {player.Info.SName}",
					Content = i == 2? "A notice from the lobby." : $"Gold for VIP {LobbyRules.VipLevel(player.Info.VipExp)}: {(i + 1) * 10000}",
				};
				if (i < 2)
				{
					mail.Rewards.Add(new M_Reward { Type = EGoodType.EGold, DiffValue = (i + 1) * 10000 });
				}
				this.Mails.Add(mail);
			}
		}

		/// <summary>Adds the gold to the profile and says so, as one reward of the source.</summary>
		public static M_Rewardss Give(LobbyPlayer player, RewardSourceType source, long gold)
		{
			player.Info.NGold += gold;
			M_Rewards rewards = new M_Rewards { Type = source };
			rewards.Rewards.Add(new M_Reward { Type = EGoodType.EGold, DiffValue = gold, FinalValue = player.Info.NGold });
			M_Rewardss rewardss = new M_Rewardss();
			rewardss.Rewardss.Add(rewards);
			return rewardss;
		}

		/// <summary>The discount gift bags bought, told in the lobby's scrolling notice: the orders the server credited (C2G_Order_Product), oldest first.</summary>
		public static List<M_GiftBag_Discount_Record> DiscountRecords(GameServer server)
		{
			return server.DiscountOrders;
		}

		/// <summary>A rank of the known players and a few made from the player's own score, best first.</summary>
		public static void Rank(GameServer server, LobbyPlayer player, MH2C_Rank_Info response, Func<LobbyPlayer, long> score, int gameId)
		{
			List<M_RankItem> items = new List<M_RankItem>();
			foreach (LobbyPlayer other in server.LobbyPlayers)
			{
				items.Add(new M_RankItem { Player = other.ShowInfo(), Score = score(other), GameId = gameId, TimeStamp = Now });
			}
			long own = Math.Max(score(player), 1000);
			for (int i = 1; i <= 4; i++)
			{
				M_Role_Show_Info shown = new M_Role_Show_Info { Id = 900000 + i, Name = $"Player {i}", Pic = (i % 4 + 1).ToString(), Vip = i, FGold = own * (6 - i) / 3 };
				items.Add(new M_RankItem { Player = shown, Score = own * (6 - i) / 3, GameId = gameId, TimeStamp = Now, Odds = i * 10 });
			}
			items = items.OrderByDescending(item => item.Score).ToList();
			response.Items.AddRange(items);
			response.SelfRank = items.FindIndex(item => item.Player.Id == player.Info.NPlayerId) + 1;
			response.SelfScore = score(player);
			response.GameId = gameId;
			response.LastResetTime = Now;
		}
	}

	public sealed partial class GameServer
	{
		private readonly Dictionary<long, LobbyFeatures> lobbyFeatures = new Dictionary<long, LobbyFeatures>();

		public readonly List<M_GiftBag_Discount_Record> DiscountOrders = new List<M_GiftBag_Discount_Record>();

		public IEnumerable<LobbyPlayer> LobbyPlayers => this.lobbyPlayers.Values;

		/// <summary>The lobby state of an account, null before its first request.</summary>
		public LobbyPlayer LobbyPlayerOf(long accountId)
		{
			this.lobbyPlayers.TryGetValue(accountId, out LobbyPlayer player);
			return player;
		}

		/// <summary>The lobby features' state of an account, null before its first request.</summary>
		public LobbyFeatures FeaturesOf(long accountId)
		{
			this.lobbyFeatures.TryGetValue(accountId, out LobbyFeatures features);
			return features;
		}

		public LobbyFeatures FeaturesOf(ServerSession session)
		{
			if (!this.lobbyFeatures.TryGetValue(session.AccountId, out LobbyFeatures features))
			{
				features = new LobbyFeatures();
				features.MakeMails(this.PlayerOf(session));
				this.lobbyFeatures.Add(session.AccountId, features);
			}
			return features;
		}
	}
}
