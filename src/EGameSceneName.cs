namespace ETHotfix
{
	/// <summary>
	/// The fishing games' scene names, as GameSceneComponent.CurrentGameScene holds them.
	/// </summary>
	public enum EGameSceneName
	{
		Fish_BNCF_Game,
		Fish_SSS_Game,
		Fish_LW_Game,
		Fish_Jurassic_Game,
		Fish_Hw_Game,
	}

	public static class EGameSceneNameHelper
	{
		/// <summary>The scene's name.</summary>
		public static string ToStringEx(this EGameSceneName name)
		{
			return name.ToString();
		}
	}
}
