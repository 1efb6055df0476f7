namespace ETModel
{
	/// <summary>The model side's singletons: the root scene, the EventSystem, the pool and the hotfix loader.</summary>
	public static class Game
	{
		private static Scene scene;
		private static EventSystem eventSystem;
		private static ObjectPool objectPool;
		private static Hotfix hotfix;

		public static Scene Scene => scene ?? (scene = new Scene { Name = "ClientM" });

		public static EventSystem EventSystem => eventSystem ?? (eventSystem = new EventSystem());

		public static ObjectPool ObjectPool => objectPool ?? (objectPool = new ObjectPool());

		public static Hotfix Hotfix => hotfix ?? (hotfix = new Hotfix());

		public static void Close()
		{
			scene?.Dispose();
			scene = null;
			eventSystem = null;
			objectPool = null;
			hotfix = null;
		}
	}
}
