// Stand-in for the game server: the lobby features' side of a player (sign-in, online rewards, relief
// gold, monthly cards, VIP gift bags, mails, the collected keys, the daily free gold taken), made from
// the player's profile at its first request, and how rewards are given: the gold goes into the
// profile and the client is told what it got (M_Rewardss). What is counted a day or a week starts
// again as the server's day turns (NewDay).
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
		public int KeyCount;

		public readonly List<int> KeyIndex = new List<int>();

		/// <summary>The daily free gold (EDailyAward_Type) taken today.</summary>
		public readonly List<int> FreeGoldTaken = new List<int>();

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

		/// <summary>A new day: the online rewards, the monthly card's gold and the free gold again; a new week: no keys.</summary>
		public void NewDay(bool newWeek)
		{
			this.OnlineRemained = OnlineTimes;
			this.OnlineAwardTime = 0;
			this.DailyCardGot = false;
			this.FreeGoldTaken.Clear();
			if (newWeek)
			{
				this.KeyCount = 0;
				this.KeyIndex.Clear();
			}
		}

		/// <summary>Gives the player a mail with gold, told to it at once (G2C_Mail_Add) if it is online.</summary>
		public void GiveMail(GameServer server, long accountId, string title, string content, long gold)
		{
			M_Mail mail = new M_Mail
			{
				Id = nextMailId++, Sender = new M_Role_Show_Info { Id = 1, Name = "System", Pic = "1" }, CreateTime = Now,
				EndTime = Now + TimeSpan.FromDays(7).Ticks, Title = title, Content = content,
			};
			mail.Rewards.Add(new M_Reward { Type = EGoodType.EGold, DiffValue = gold });
			this.Mails.Add(mail);
			server.Say($"{accountId}: mail \"{title}\" with {gold} gold");
			server.Push(accountId, new G2C_Mail_Add { Mail = mail });
		}

		/// <summary>Adds the gold to the profile and says so, as one reward of the source.</summary>
		public static M_Rewardss Give(LobbyPlayer player, RewardSourceType source, long gold)
		{
			player.Server.GiveGold(player, gold);
			return Told(player, source, gold);
		}

		/// <summary>A change of the profile's gold, told as one reward of the source.</summary>
		public static M_Rewardss Told(LobbyPlayer player, RewardSourceType source, long gold)
		{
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

		/// <summary>A rank of the known players that have an item in it (itemOf gives null else), best first; the own row's game is its item's.</summary>
		public static void Rank(GameServer server, LobbyPlayer player, MH2C_Rank_Info response, Func<LobbyPlayer, M_RankItem> itemOf, int gameId)
		{
			List<M_RankItem> items = server.LobbyPlayers.Select(itemOf).Where(item => item != null).OrderByDescending(item => item.Score).ToList();
			response.Items.AddRange(items);
			response.SelfRank = items.FindIndex(item => item.Player.Id == player.Info.NPlayerId) + 1;
			M_RankItem self = response.SelfRank > 0 ? items[response.SelfRank - 1] : null;
			response.SelfScore = self?.Score ?? 0;
			response.SelfTimeStamp = self?.TimeStamp ?? 0;
			response.SelfOdds = self?.Odds ?? 0;
			response.GameId = self?.GameId ?? gameId;
			response.LastResetTime = Now;
		}
	}

	public sealed partial class GameServer
	{
		private readonly Dictionary<long, LobbyFeatures> lobbyFeatures = new Dictionary<long, LobbyFeatures>();

		public readonly List<M_GiftBag_Discount_Record> DiscountOrders = new List<M_GiftBag_Discount_Record>();

		public IEnumerable<LobbyPlayer> LobbyPlayers => this.lobbyPlayers.Values;

		/// <summary>
		/// Gold given (or taken) outside play: the other players at the player's table are told (M2C_SysItem); the player itself is
		/// told by its rewards.
		/// </summary>
		public void GiveGold(LobbyPlayer player, long gold)
		{
			player.Info.NGold += gold;
			this.SendToOthersAtTable(player, new M2C_SysItem { Type = EGoodType.EGold, DiffValue = gold, FinalValue = player.Info.NGold, PlayerId = player.Info.NPlayerId });
		}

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
