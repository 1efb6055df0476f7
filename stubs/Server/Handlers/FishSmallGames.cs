// Stand-in for the game server: the small games of the fishing games (all but Fish_Hw, whose client
// reads fish deaths otherwise). A fish whose config's fishArrayType is the card kind
// (EFishArrayType.card) gives a scratch card with its death (M2C_FishDie.FishType GuaGuaKa, Ka): eight
// numbers, three of them drawn, the shot's rate times their sum to win. The rainbow phoenix
// (EFishType.Y_caihongfenghuang) is not killed by a hit: it drops a feather (FishType FeatherType, Yumao),
// paid as a kill would be, and the player's fifth feather gives a golden egg: the shot's rate times
// the egg's multiplier. A small game is owed to the player until it is played: C2M_Little_Step step 2
// (the card scratched, the egg cracked) pays it and shows it at the table (MP2C_Sys_LittleGame);
// step 1 (an egg picked) is shown to the others. A game left unplayed is paid as the player sits down
// at a fishing table again (the gold the table shows it then holds it); the feathers stay.
using System.Collections.Generic;
using ETHotfix;

namespace Server
{
	public sealed class FishPlayer
	{
		/// <summary>The rainbow phoenix's feathers gathered, 0 to 4.</summary>
		public int Feathers;

		/// <summary>The cannon rate the player last chose at its table (C2M_Fish_Pb), 1 as it sits down.</summary>
		public int Rate = 1;

		/// <summary>The small games given and not played yet, with the rate of the shot that gave each.</summary>
		public readonly List<(M_LittleGameMsg Game, int Rate)> Owed = new List<(M_LittleGameMsg, int)>();
	}

	public sealed partial class GameServer
	{
		/// <summary>The numbers a scratch card shows.</summary>
		public static readonly int[] ScratchNumbers = { 2, 3, 5, 8, 10, 15, 20, 30 };

		/// <summary>The multipliers a golden egg holds.</summary>
		public static readonly int[] EggMultipliers = { 10, 20, 30, 50, 100 };

		/// <summary>The feathers that make a golden egg (the client's five slots).</summary>
		public const int FeathersForEgg = 5;

		/// <summary>The FishType of a feather's drop: one the client's EGunType does not name (it reads fish 21 by Yumao).</summary>
		public const int FeatherType = 5;

		private readonly Dictionary<long, FishPlayer> fishPlayers = new Dictionary<long, FishPlayer>();

		private long littleGameIds = 500;

		public FishPlayer FishPlayerOf(LobbyPlayer player)
		{
			if (!this.fishPlayers.TryGetValue(player.Info.NPlayerId, out FishPlayer fishPlayer))
			{
				this.fishPlayers[player.Info.NPlayerId] = fishPlayer = new FishPlayer();
			}
			return fishPlayer;
		}

		/// <summary>Whether the player's table is of a game with small games.</summary>
		public static bool HasSmallGames(LobbyPlayer player)
		{
			return GameOfRoom(player.RoomId) != (int) EServerGameId.Fish_Hw;
		}

		/// <summary>
		/// What a hit on the fish gives beyond its gold, written into its death; true where the fish lives on
		/// (the rainbow phoenix dropping a feather).
		/// </summary>
		private bool GiveSmallGame(LobbyPlayer player, int configId, int arrayType, int rate, M2C_FishDie die)
		{
			if (!HasSmallGames(player))
			{
				return false;
			}
			FishPlayer fishPlayer = this.FishPlayerOf(player);
			if (configId == (int) EFishType.Y_caihongfenghuang)
			{
				die.FishType = FeatherType;
				die.Yumao = new M_YuMaoJinDan { Gold = die.SumGold, YumaoShuliang = ++fishPlayer.Feathers };
				if (fishPlayer.Feathers == FeathersForEgg)
				{
					fishPlayer.Feathers = 0;
					int multiplier = EggMultipliers[this.Random.Next(EggMultipliers.Length)];
					die.Yumao.Game = this.OweSmallGame(player, ESmallGameType.Jindan, rate, new List<int> { multiplier }, new List<int>());
				}
				return true;
			}
			if (arrayType == (int) EFishArrayType.card)
			{
				List<int> numbers = new List<int>();
				for (int i = 0; i < 8; i++)
				{
					numbers.Add(ScratchNumbers[this.Random.Next(ScratchNumbers.Length)]);
				}
				List<int> drawn = new List<int>();
				for (int i = 0; i < 3; i++)
				{
					drawn.Add(numbers[this.Random.Next(numbers.Count)]);
				}
				die.FishType = (int) EGunType.GuaGuaKa;
				die.Ka = new M_GuaGuaKa { Game = this.OweSmallGame(player, ESmallGameType.ScratchCard, rate, drawn, numbers) };
			}
			return false;
		}

		private M_LittleGameMsg OweSmallGame(LobbyPlayer player, ESmallGameType type, int rate, List<int> multipliers, List<int> numbers)
		{
			long sum = 0;
			foreach (int multiplier in multipliers)
			{
				sum += multiplier;
			}
			M_LittleGameMsg game = new M_LittleGameMsg
			{
				GameId = ++this.littleGameIds, Type = (int) type, Gold = rate * sum, PlayerId = player.Info.NPlayerId,
			};
			game.Bl.AddRange(multipliers);
			game.TenNum.AddRange(numbers);
			this.FishPlayerOf(player).Owed.Add((game, rate));
			return game;
		}

		/// <summary>Pays the small games the player left unplayed.</summary>
		public void SettleSmallGames(LobbyPlayer player)
		{
			FishPlayer fishPlayer = this.FishPlayerOf(player);
			foreach ((M_LittleGameMsg game, int rate) in fishPlayer.Owed)
			{
				this.PayWin(player, rate, game.Gold);
			}
			fishPlayer.Owed.Clear();
		}

		/// <summary>A step of a small game the player is owed (C2M_Little_Step): step 1 picks an egg, step 2 plays the game and pays it.</summary>
		public void PlaySmallGame(ServerSession session, long gameId, int step, int index)
		{
			LobbyPlayer player = this.PlayerOf(session);
			FishPlayer fishPlayer = this.FishPlayerOf(player);
			int owed = fishPlayer.Owed.FindIndex(o => o.Game.GameId == gameId);
			if (owed < 0 || player.TableId == 0)
			{
				return;
			}
			(M_LittleGameMsg game, int rate) = fishPlayer.Owed[owed];
			MP2C_Sys_LittleGame push = new MP2C_Sys_LittleGame { Id = gameId, Step = step, Index = index, NPlayerId = player.Info.NPlayerId };
			if (step == 1 && game.Type == (int) ESmallGameType.Jindan)
			{
				game.Step = 1;
			}
			else if (step == 2)
			{
				fishPlayer.Owed.RemoveAt(owed);
				game.Step = 2;
				push.Gold = game.Gold;
				this.PayWin(player, rate, game.Gold);
				session.Send(push);
			}
			else
			{
				return;
			}
			this.SendToOthersAtTable(player, push);
		}
	}
}
