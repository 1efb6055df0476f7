using System;
using System.IO;

namespace ETModel
{
	[ObjectSystem]
	public class WebConfigComponentAwakeSystem : AwakeSystem<WebConfigComponent>
	{
		public override void Awake(WebConfigComponent self)
		{
			self.Awake();
		}
	}

	/// <summary>
	/// The web settings text (WebConfig.txt under GlobalProto.GetWebUrl()) as it was when the player
	/// started (the url is a file url); the hotfix WebConfigComponent parses it and later reads the file again to notice a
	/// new version. Needs GlobalConfigComponent.
	/// </summary>
	public class WebConfigComponent : Component
	{
		public static WebConfigComponent Instance;

		public string WebConfigText;

		public void Awake()
		{
			Instance = this;
			Uri url = new Uri(GlobalConfigComponent.Instance.GlobalProto.GetWebUrl() + "WebConfig.txt");
			this.WebConfigText = File.ReadAllText(url.LocalPath);
		}
	}
}
