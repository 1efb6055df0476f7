namespace ETHotfix
{
	/// <summary>The names of the program's screens; each is entered through GameSceneComponent.</summary>
	public static class SceneType
	{
		public const string None = "None";
		public const string Init = "Init";
		public const string Login = "Login";
		public const string Lobby = "Lobby";
		public const string Room = "Room";
		public const string Ui = "Ui";
	}
}
