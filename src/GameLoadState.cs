namespace ETHotfix
{
	/// <summary>
	/// Load states of a game entity, as the rank items compare them with GameEntityBase.State.
	/// </summary>
	public static class GameLoadState
	{
		public const EGameEntityState Ready = EGameEntityState.Normal;
	}
}
