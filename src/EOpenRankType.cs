namespace ETHotfix
{
	public enum EOpenRankType
	{
		/// <summary>
		/// The values run 0..3 by position.
		/// </summary>
		RichRank = 0,			//富豪榜
		TotalWinRank,			//赢金榜
		MonthWinRank,			//月赢金
		WeekWinRank,			//周赢金
	}
}
