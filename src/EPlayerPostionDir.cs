namespace ETHotfix
{
	/// <summary>
	/// 玩家位置的用于坐标计算的方向
	/// </summary>
	public enum EPlayerPostionDir
	{
		/// <summary>
		/// left is 0 and right is 1.
		/// </summary>
		left = 0,
		right,
	}
}
