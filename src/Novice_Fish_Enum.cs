/// <summary>
/// Declares enums for daily award kinds, jump targets and novice stage progress, where None is -1
/// and the last stage is 6.
/// </summary>
public enum EDailyAward_Type
{
	None, MonthlyCard, Discount_GiftBag, Rank, GoldenWealth
}

public enum E_JumpViewType
{
	None, Shop, FirstRecharge, DiscountGiftBag
}

/// <summary>
/// 新手关卡进度
/// </summary>
public enum Novice_Fish_State
{
	None = -1,
	Fish_Fire = 0,
	Fish_Fire_Over,
	Fish_Lock,
	Fish_Lock_Over,
	Fish_Novice_Over = 6
}
