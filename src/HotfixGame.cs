namespace ETHotfix
{
	/// <summary>The hotfix side's singletons: the root scene, the EventSystem and the pool.</summary>
	public static class Game
	{
		private static Scene scene;
		private static EventSystem eventSystem;
		private static ObjectPool objectPool;

		public static Scene Scene => scene ?? (scene = new Scene { Name = "ClientH" });

		public static EventSystem EventSystem => eventSystem ?? (eventSystem = new EventSystem());

		public static ObjectPool ObjectPool => objectPool ?? (objectPool = new ObjectPool());

		public static void Close()
		{
			scene?.Dispose();
			scene = null;
			eventSystem = null;
			objectPool = null;
		}
	}
}
