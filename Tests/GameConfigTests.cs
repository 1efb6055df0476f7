/*
 * Loads the config bundle, reads two games' tables into a GameConfigComponent, unloads the bundle
 * and checks that values still read: a row by index, a row by id, null for a missing id, and a
 * throw for a table not loaded. The component is removed in finally, so other tests start without
 * it.
 */
using System;
using ETHotfix;
using Xunit;

namespace Tests
{
	public class GameConfigTests
	{
		[Fact]
		public void AGameLoaderReadsItsTablesFromTheGameConfigBundle()
		{
			Player.Start();
			ETModel.ResourcesComponent resources = ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>();
			ETModel.ETTask load = resources.LoadBundleAsync("gameconfig.unity3d");
			Player.RunUntil(() => load.IsCompleted);
			GameConfigComponent configs = ETHotfix.Game.Scene.AddComponent<GameConfigComponent>();
			try
			{
				configs.Load("Slots_Common", "Slots_Zeus");
				resources.UnloadBundle("gameconfig.unity3d");

				Assert.Equal(20000, ((ZeusYaFenRateConfig)configs.GetAll(typeof(ZeusYaFenRateConfig))[7]).rate);
				Assert.Equal(10000, ((SlotsCardRateConfig)configs.Get(typeof(SlotsCardRateConfig), 10)).rate_3);
				Assert.Null(configs.Get(typeof(SlotsCardRateConfig), 99));
				// Another game's tables are not loaded.
				Assert.Throws<Exception>(() => configs.GetAll(typeof(FishHwConfig)));
			}
			finally
			{
				ETHotfix.Game.Scene.RemoveComponent<GameConfigComponent>();
			}
		}
	}
}
