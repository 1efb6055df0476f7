namespace ETHotfix
{
	/// <summary>
	/// Download states of a game entity, as the seat buttons compare them with GameEntityBase.State.
	/// </summary>
	public static class EDownLoadingState
	{
		public const EGameEntityState Updated = EGameEntityState.Normal;
	}
}
