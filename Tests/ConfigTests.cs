using System;
using System.IO;
using System.Linq;
using ETHotfix;
using ETModel;
using Xunit;

namespace Tests
{
	public class ConfigTests
	{
		private static ConfigComponent Configs => ETHotfix.Game.Scene.GetComponent<ConfigComponent>();

		[Fact]
		public void TheStartReadsTheTablesFromTheConfigBundle()
		{
			Player.Start();

			RoomConfig room = (RoomConfig)Configs.Get(typeof(RoomConfig), (int)EServerMapId.Fish_BNCF_Room_3);
			Assert.Equal(3, room.RoomRateIndex);
			Assert.Equal(10000000L, room.GoldLimit);
			// A table lists its rows in file order, which the level lookups rely on.
			IConfig[] levels = Configs.GetAll(typeof(PlayerLevelConfig));
			Assert.Equal(Enumerable.Range(1, levels.Length).Select(i => (long)i), levels.Select(c => c.Id));
			// The bundle is let go once the tables are read.
			Assert.False(ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset("config.unity3d", "RoomConfig", out _));
		}

		[Fact]
		public void AMissingIdGivesNullAndATableNotLoadedThrows()
		{
			Player.Start();

			// ErrorCodeHelper shows "Server Error:" for a code with no row: the lookup must give null.
			Assert.Null(Configs.Get(typeof(SeverErrorConfig), 1234));
			// Language_Model belongs to the model side (AppType.ClientM); the hotfix side does not load it.
			Assert.Throws<Exception>(() => Configs.Get(typeof(Language_Model), 1));
			Assert.Throws<Exception>(() => Configs.GetAll(typeof(Language_Model)));
		}

		[Fact]
		public void TheLanguageIdsGiveTheTextInTheChosenLanguage()
		{
			Player.Start();
			LanguageComponent language = LanguageComponent.Instance;
			ELanguageType chosen = language.LanguageType;
			try
			{
				language.LanguageType = ELanguageType.ID;
				Assert.Equal("Memuat...", WaitingLangaugeId.Loading);
				language.LanguageType = ELanguageType.VN;
				Assert.Equal("Đang tải...", WaitingLangaugeId.Loading);
				language.LanguageType = ELanguageType.EN;
				Assert.Equal("Loading...", WaitingLangaugeId.Loading);
				// The arguments fill the text's places.
				Assert.Equal("$19.99", ShopLanguageId.Price_EN(1999));
				Assert.Equal("Account 42 is banned for 3 days", LoginLanguageId.TimeBannedContent(42, 3));
				// A key no row has shows as the key.
				Assert.Equal("No_Such_Key", language.GetString("No_Such_Key"));
				Assert.Equal("No_Such_Help", language.GetHelpString("No_Such_Help"));
			}
			finally
			{
				language.LanguageType = chosen;
			}
		}

		[Fact]
		public void TheLanguageSavedInSettingsIsTheNextStartsLanguage()
		{
			Player.Start();
			// Settings saves the choice and quits; the next start reads the file again and its LanguageComponent takes it.
			PlayerPrefsComponent.Instance.Save(PlayerPrefsSaveKey.Language, (int)ELanguageType.ID);
			UnityEngine.PlayerPrefs.Reload();
			try
			{
				ETHotfix.Game.Scene.RemoveComponent<LanguageComponent>();
				ETHotfix.Game.Scene.AddComponent<LanguageComponent>();
				Assert.Equal(ELanguageType.ID, LanguageComponent.Instance.LanguageType);
				Assert.Equal(((LoadingTipConfig)Configs.Get(typeof(LoadingTipConfig), 3)).ID, LanguageComponent.Instance.GetLoadingTipContentString(3));
			}
			finally
			{
				PlayerPrefsComponent.Instance.DeletKey(PlayerPrefsSaveKey.Language);
				ETHotfix.Game.Scene.RemoveComponent<LanguageComponent>();
				ETHotfix.Game.Scene.AddComponent<LanguageComponent>();
			}
		}

		[Fact]
		public void EveryTextTheLanguageIdsNameIsInTheTable()
		{
			Player.Start();
			StringWriter output = new StringWriter();
			TextWriter console = Console.Out;
			Console.SetOut(output);
			int read = 0;
			try
			{
				foreach (Type type in typeof(LanguageComponent).Assembly.GetTypes().Where(t => t.Name.Contains("Lang") && t.Name.EndsWith("Id")))
				{
					foreach (System.Reflection.PropertyInfo property in type.GetProperties().Where(p => p.PropertyType == typeof(string)))
					{
						property.GetValue(null);
						++read;
					}
				}
			}
			finally
			{
				Console.SetOut(console);
			}
			Assert.NotEqual(0, read);
			Assert.DoesNotContain("not found", output.ToString());
		}

		[Fact]
		public void EveryLoadingScreenHasTipsAndABackground()
		{
			Player.Start();
			LanguageComponent language = LanguageComponent.Instance;
			ELanguageType chosen = language.LanguageType;
			try
			{
				language.LanguageType = ELanguageType.ID;
				// The first loading screen picks one of the Init tips at random: the list must not be empty.
				Assert.Contains("Ikat akunmu agar progres tersimpan", GameLoadHelper.GetTipByGameScene(SceneType.Init));
			}
			finally
			{
				language.LanguageType = chosen;
			}
			// The scene loading screen shows its first background at once.
			// A game's scene is named after its EServerGameId, as the download screen reads it back: each game with a room.
			string[] scenes = Enum.GetNames(typeof(EServerGameId)).Where(game => Enum.GetNames(typeof(EServerMapId)).Any(room => room.StartsWith(game + "_Room_")))
					.Select(game => game + "_Game")
					.Concat(new[] { SceneType.Login, SceneType.Lobby, SceneType.Room }).ToArray();
			foreach (string scene in scenes)
			{
				Assert.NotEmpty(GameLoadHelper.GetBgByGameScene(scene));
				Assert.NotEmpty(GameLoadHelper.GetTipByGameScene(scene));
			}
		}

		[Fact]
		public void AFileIsDownloadedUnlessThePlayerHasItOrItWasDownloadedAlready()
		{
			string name = "test_module/" + Guid.NewGuid().ToString("N") + ".unity3d";
			FileVersionInfo remote = new FileVersionInfo { File = name, MD5 = "5d41402abc4b2a76b9719d911017c592", Size = 5 };
			VersionConfig local = new VersionConfig();
			Assert.True(BundleHelper.IsNeedUpdate(local, remote));

			local.FileInfoDict[name] = new FileVersionInfo { File = name, MD5 = remote.MD5 };
			Assert.False(BundleHelper.IsNeedUpdate(local, remote));
			local.FileInfoDict[name].MD5 = "old";
			Assert.True(BundleHelper.IsNeedUpdate(local, remote));

			string path = Path.Combine(PathHelper.AppHotfixResPath, name);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			try
			{
				File.WriteAllText(path, "hello");
				Assert.False(BundleHelper.IsNeedUpdate(local, remote));
				File.WriteAllText(path, "hellO");
				Assert.True(BundleHelper.IsNeedUpdate(local, remote));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
