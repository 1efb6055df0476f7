namespace ETHotfix
{
	public enum EPlayerLevelLimitFunction
	{
		/// <summary>
		/// The ids are explicit 1..10. 0 is undefined. New ids need new explicit numbers.
		/// </summary>
		NewPlayer = 1,			// 新手期
		Lw_LockRule = 2,		// 乱舞锁定规则
		GoodEvaluate = 3,		// 评价有礼
		GoldDragon = 4,			// 金龙壕礼
		GiveGift = 5,			// 赠送礼物
		LightningCannon_Experience = 6,		// 闪电炮台使用权限
		SlotsSpeedUp = 7,		// 拉霸涡轮加速
		SlotsSpeedUp_Novice = 8,		// 拉霸涡轮加速--新手阶段
		DoubleCannon_Experience = 9,		// 点射炮台
		RangeCannon_Experience = 10,		// 狂暴炮台
	}
}
