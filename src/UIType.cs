namespace ETHotfix
{
	/// <summary>
	/// Names of windows that are named after their type.
	/// </summary>
	public enum UIType
	{
		LvUp,
	}
}
