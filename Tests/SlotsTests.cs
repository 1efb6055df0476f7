using System;
using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Slots games I (jobs 35 to 41): the rules the games' screens rest on (win lines, wilds, scatters,
	/// free-game and bonus counts, the gold column's moves). The games themselves were driven from the
	/// Launcher (see the README).
	/// </summary>
	public class SlotsTests
	{
		/// <summary>Reels are given row by row: five a row, three rows (as the server sends them).</summary>
		private static List<int> Rows(params int[] rows)
		{
			return rows.ToList();
		}

		[Fact]
		public void WL_LinesRunFromTheLeftWithDragonsAsWildsAndCoinsAndRedPacketsPayApart()
		{
			// Row 0: 1 1 dragon 1 5; coins (12) at reels 1, 3 and 4 of row 1; red packets (7) on both outer reels.
			SlotsWLResult result = SlotsWLHelper.Calculate(Rows(
				1, 1, 15, 1, 5,
				7, 12, 2, 12, 12,
				3, 4, 6, 8, 7), false);
			// 1 runs over four reels (the dragon stands in for it), the coins make a group of three.
			Assert.Contains(new List<int> { 0, 3, 6, 9 }, result.result);
			Assert.Contains(new List<int> { 4, 10, 13 }, result.result);
			Assert.Equal(new[] { 1, 14 }, result.HongBao);
			// A line of only two reels pays nothing.
			Assert.Empty(SlotsWLHelper.Calculate(Rows(1, 1, 2, 3, 4, 5, 6, 2, 3, 4, 8, 9, 10, 11, 3), false).result);
			// The free game the player picks: its dragon joins the reels' symbols.
			Assert.Equal(new[] { 10, 13, 15, 20, 25 }, SlotsWLHelper.GetFreeGameTimes());
			Assert.Contains(18, SlotsWLHelper.GetFreeGameSlotsItem(E_WL_LongType.Long_0, 2));
			Assert.DoesNotContain(18, SlotsWLHelper.GetFreeGameSlotsItem(E_WL_LongType.Long_0, 0));
		}

		[Fact]
		public void PANDA_TheWildFillsALineAndThreeScattersMarkTheReelsAfterThem()
		{
			SlotsPANDAResult result = SlotsPANDAHelper.Calculate(Rows(
				2, 11, 2, 2, 2,
				12, 3, 12, 4, 12,
				5, 6, 7, 8, 9));
			Assert.True(result.isHaveFive);
			Assert.Equal(3, result.TaiJi.Count);
			Assert.Equal(new[] { 3, 4 }, result.PlayKuangList);
			// The wild never stands on the outer reels.
			Assert.DoesNotContain((int)E_Panda_Icon.Acacia, SlotsPANDAHelper.GetNormalSlotsItem(0));
			Assert.Contains((int)E_Panda_Icon.Acacia, SlotsPANDAHelper.GetNormalSlotsItem(2));
		}

		[Fact]
		public void PigBank_BanksGiveBonusAndFreeGamesAndTheTopSymbolPaysFromTwoReels()
		{
			SlotsPigBankResult three = SlotsPigBankHelper.Calculate(Rows(
				12, 1, 12, 2, 12,
				3, 4, 5, 6, 7,
				8, 1, 2, 3, 4));
			Assert.Equal(3, three.bank.Count);
			Assert.Equal(5, three.BonusGameCount);
			Assert.Equal(10, three.FreeGameCount);
			SlotsPigBankResult five = SlotsPigBankHelper.Calculate(Rows(
				12, 12, 12, 12, 12,
				3, 4, 5, 6, 7,
				8, 1, 2, 3, 4));
			Assert.Equal(25, five.FreeGameCount);
			SlotsPigBankResult none = SlotsPigBankHelper.Calculate(Rows(
				9, 9, 1, 2, 3,
				4, 5, 6, 7, 8,
				1, 2, 3, 4, 5));
			Assert.Equal(0, none.FreeGameCount);
			Assert.Contains(none.result_Dic.Values, line => line.Count == 2);
			// Outside free games no gold column moves; in one a full column moves up.
			Assert.All(SlotsPigBankHelper.GetGoldTweenType(new List<E_ThreeGoldPosType> { E_ThreeGoldPosType.Center }, false), t => Assert.Equal(E_ThreeGoldTweenPosType.None, t));
			Assert.NotEqual(E_ThreeGoldTweenPosType.None, SlotsPigBankHelper.GetGoldTweenType(new List<E_ThreeGoldPosType> { E_ThreeGoldPosType.Center }, true)[0]);
			Assert.Equal(E_ThreeGoldPosType.Center, SlotsPigBankHelper.GetGoldTypeForFreeGame(new[] { 10, 10, 10 }));
		}
	}
}
