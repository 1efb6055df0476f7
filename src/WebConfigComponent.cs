/*
 * Keeps the hotfix-side web configuration as a singleton. Awake parses the config text already
 * loaded on the ETModel side and remembers its Version. StartAsync downloads WebConfig.txt again
 * and replaces WebConfig. If the version has changed, it shows an update dialog that quits the app
 * and returns false. When Define.IsAsync is false, both methods use a blank config.
 */
using ETModel;
using System;

namespace ETHotfix
{

	[ObjectSystem]
	public class WebConfigComponentAwakeSystem : AwakeSystem<WebConfigComponent>
	{
		public override void Awake(WebConfigComponent self)
		{
			self.Awake();
		}
	}

	public class WebConfigComponent : Component
	{
		public static WebConfigComponent Instance { get; private set; }

		public WebConfig WebConfig { get; private set; }

		private string version;

		public void Awake()
		{
			Instance = this;
			// Without IsAsync nothing is parsed and version stays null.
			if (!Define.IsAsync)
			{
				WebConfig = new WebConfig();
				return;
			}
			WebConfig = JsonHelper.FromJson<WebConfig>(ETModel.WebConfigComponent.Instance.WebConfigText);
			version = WebConfig.Version;
		}

		public async ETTask<bool> StartAsync()
		{
			if (!Define.IsAsync)
			{
				WebConfig = new WebConfig() { Version = "0", MaintenanceState = 0 };
				return true;
			}
			Game.EventSystem.Run("ShowWaitingDefault");
			string configUrl = "";
			using (ETModel.UnityWebRequestAsync webRequestAsync = ETModel.ComponentFactory.Create<ETModel.UnityWebRequestAsync>())
			{
				try
				{
					// The file name is appended to the global web URL with Path.Combine.
					configUrl = System.IO.Path.Combine(GlobalConfigComponent.Instance.GlobalProto.GetWebUrl(), "WebConfig.txt");
					await webRequestAsync.DownloadAsync(configUrl);
					WebConfig = JsonHelper.FromJson<WebConfig>(webRequestAsync.Request.downloadHandler.text);
					// The config is already replaced before this check, so a mismatched version is
					// kept in WebConfig while the method returns false.
					if (version != WebConfig.Version)
					{
						FUIDialogComponent.Instance.ShowOnlySure(DialogLanguageId.GameUpdate, () =>
						{
							ApplicationHelper.Quit();
						});
						Game.EventSystem.Run("HideWaiting");
						return false;
					}
					version = WebConfig.Version;
				}
				catch (Exception e)
				{
					webRequestAsync.Dispose();
					Game.EventSystem.Run("HideWaiting");
					throw new Exception($"url: {configUrl}", e);
				}
			}
			Game.EventSystem.Run("HideWaiting");
			return true;
		}
	}
}
