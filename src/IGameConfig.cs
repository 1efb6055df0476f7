namespace ETHotfix
{
	/// <summary>
	/// 所有配置的基类
	/// </summary>
	public interface IGameConfig
	{
		/// <summary>
		/// Base contract for all game configs; Id is the row key.
		/// </summary>
		long Id { get; set; }
	}
}
