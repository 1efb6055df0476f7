namespace ETHotfix
{
	/// <summary>
	/// Compared with GameEntityBase.State: a game whose assets are all here is Normal.
	/// </summary>
	public static class EGameEntityStateType
	{
		public const EGameEntityState IsExit = EGameEntityState.Normal;
	}
}
