using System.Collections.Generic;
using System.Linq;
using ETHotfix;
using Xunit;

namespace Tests
{
	/// <summary>
	/// Slots games II (jobs 42 to 46): the tumbling rules the Zeus, StarLightPrincess, SweetBonanza and
	/// Gatot screens rest on (SlotsHelperComponent): what a 6 x 5 grid holds and how winners fall away.
	/// The games' own screens wait for FUIInGameToolComponent (see the README), so their jobs are not
	/// driven here yet.
	/// </summary>
	public class Slots2Tests
	{
		private static List<Slots_Item> Reels(params int[][] reels)
		{
			return reels.Select(r => new Slots_Item { Result = r.ToList() }).ToList();
		}

		[Fact]
		public void AGridShowsTheFirstFiveOfEachReelAndWinnersFallAwaySoTheNextDropIn()
		{
			SlotsHelperComponent helper = new SlotsHelperComponent();
			List<Slots_Item> all = Reels(
				new[] { 1, 2, 1, 3, 4, 7, 8 }, new[] { 2, 2, 2, 2, 2, 9 }, new[] { 3, 3, 3, 3, 3 },
				new[] { 4, 4, 4, 4, 4 }, new[] { 5, 5, 5, 5, 5 }, new[] { 6, 6, 6, 6, 6 });

			List<int> shown = helper.GetCurrentAllResult(helper.GetCurrentList(all));
			Assert.Equal(30, shown.Count);
			Assert.Equal(new[] { 1, 2, 1, 3, 4 }, shown.Take(5));

			// Rows 0 and 2 of reel 0 and row 4 of reel 1 go, highest first, as Calculate lists them.
			Dictionary<int, List<int>> remove = Enumerable.Range(0, 6).ToDictionary(i => i, i => new List<int>());
			remove[0].AddRange(new[] { 2, 0 });
			remove[1].Add(4);
			helper.GetAllResult(all, remove);
			Assert.Equal(new[] { 2, 3, 4, 7, 8 }, helper.GetCurrentList(all)[0].Result);
			Assert.Equal(new[] { 2, 2, 2, 2, 9 }, helper.GetCurrentList(all)[1].Result);
			Assert.Equal(3, helper.GetEndIndex(new Dictionary<int, List<int>> { [0] = new List<int>(), [1] = new List<int>(), [2] = new List<int>(), [3] = new List<int> { 1 }, [4] = new List<int>(), [5] = new List<int>() }));
		}

		[Fact]
		public void MultipliersAndScattersAreReadFromTheGridWithoutAWin()
		{
			SlotsHelperComponent helper = new SlotsHelperComponent();
			List<int> grid = new List<int>
			{
				1, 2, 3, 4, 5, 6, 7, 8, 9, 1, 10, 2, 3, 4, 5, 11, 6, 7, 8, 9, 10, 1, 2, 25, 3, 4, 10, 5, 6, 7,
			};

			Slots_Result result = helper.Calculate(grid);

			Assert.Empty(result.CardType_List);
			Assert.Equal(new[] { 10, 20, 26 }, result.Scatter);
			// Three scatters start nothing: the scatter pays from four.
			Assert.Equal(0, result.ScatterRate);
			Assert.Equal(new[] { 2, 500 }, result.Multiple.Select(m => m.Rate));
			Assert.Equal(new[] { 15, 23 }, result.Multiple.Select(m => m.Index));
			Assert.Equal(2, helper.GetCurrentMultipleCount(grid));
			Assert.All(Enumerable.Range(0, 6), i => Assert.Empty(result.resultIndex_Dic[i]));
		}

		[Fact]
		public void TheMultiplierSymbolsOfTheSweetGameHaveTheirOwnSizes()
		{
			SlotsHelperComponent helper = new SlotsHelperComponent();
			Assert.Equal(0.4f, helper.GetMultipleInfo_Sweet(11).Scale);
			Assert.Equal(0.45f, helper.GetMultipleInfo_Sweet(17).Scale);
			Assert.Equal(100, helper.GetMultipleInfo_Sweet(23).Rate);
			Assert.Equal((int)E_SlotsCardAnimType.Special, helper.GetMultipleInfo(25).CardAnimType);
		}
	}
}
