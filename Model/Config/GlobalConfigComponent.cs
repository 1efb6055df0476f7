using System.IO;
using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class GlobalConfigComponentAwakeSystem : AwakeSystem<GlobalConfigComponent>
	{
		public override void Awake(GlobalConfigComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// The settings the player ships with, read from Res/GlobalProto.txt (one JSON object).
	/// </summary>
	public class GlobalConfigComponent : Component
	{
		public static GlobalConfigComponent Instance;

		public GlobalProto GlobalProto;

		public void Awake()
		{
			Instance = this;
			string configStr = File.ReadAllText(Path.Combine(Application.dataPath, "GlobalProto.txt"));
			this.GlobalProto = JsonHelper.FromJson<GlobalProto>(configStr);
		}
	}
}
