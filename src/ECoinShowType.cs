namespace ETHotfix
{
	public enum ECoinShowType
	{
		/// <summary>
		/// There is no member for 0, so default(ECoinShowType) is not a defined member.
		/// </summary>
		jinbzhu = 1,		// 金条柱
		duandai_red = 2,	// 红色钻石带状
		duandai_purprle = 3,	// 紫色钻石带状
		zhuanpan = 4,		// 金元圆盘
	}
}
