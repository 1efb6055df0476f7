/*
 * Prepares the Fish_BNCF fishing game and switches to the "fish" scene. It caps the frame rate and
 * points the shared FishHelper bundle-name fields at bundles from the fish_common,
 * fish_new_common, fish_lw, fish_jurassic and golden wealth sets. It then starts every atlas,
 * audio, scene, config and FishHelper-named load at once and waits for them all, raising progress
 * as each finishes. Afterwards it reads the common and BNCF configs, unloads the config bundle,
 * and changes scene inside a using block.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ETModel.LoaderAttribute("Fish_BNCF_Game")]
    public class Fish_BNCF_GameLoader : LoaderBase
    {
        public override async ETTask LoadAsync()
        {
            // Sets Unity's global frame-rate target to 30. It stays in effect after this loader
            // returns, until other code changes it.
            UnityEngine.Application.targetFrameRate = 30;
            await base.LoadAsync();
            GameScene GameScene = Game.Scene.GetComponent<GameScene>();
            // These static FishHelper fields are read by the LoadBundleAsync calls further down,
            // so they must be assigned before the task list is built. They also stay set after
            // this method returns.
            FishHelper.FishCannonRateItemBundleName = "fish_common/cannon_rate_item.unity3d";
            FishHelper.FishCannonRateViewBundleName = "fish_common/cannon_rate_view.unity3d";
            FishHelper.FishGoodsBundleName = "fish_common/goods.unity3d";
            
            
            FishHelper.FishInGameToolBundleName = "fish_new_common/ingame_tool.unity3d";
            FishHelper.FishInGameRoomInfoBundleName = "fish_new_common/ingame_room_info.unity3d";
            FishHelper.FishPrefabManagerBundleName = "fish_new_common/fishprefabmanager.unity3d";
            FishHelper.HuoniaogongBulletBundleName = "fish_new_common/bullet_huoniaogong.unity3d";
            FishHelper.FishCommingBundleName = "fish_new_common/ui_fish_comming.unity3d";
            FishHelper.FishNetBundleName = "fish_new_common/fishnet.unity3d";
            FishHelper.BulletBundleName = "fish_new_common/bullet.unity3d";
            FishHelper.ScoreBundleName = "fish_new_common/score.unity3d";
            FishHelper.CoinBundleName = "fish_new_common/coin.unity3d";
            FishHelper.FishInGameBossUIName = "fish_new_common/boss_ui.unity3d";
            FishHelper.InGameCannonBundleName = "fish_new_common/ui_ingame_cannon.unity3d";
            FishHelper.FishAwardBundleName = "fish_new_common/award.unity3d";
            // This field and FishInGameGoldenWealthBundleName both name
            // golden_wealth_fish.unity3d, so two tasks below request that same bundle.
            FishHelper.FishBossCommingBundleName = "golden_wealth_fish.unity3d";
	    FishHelper.FishInGameGoldenWealthBundleName = "golden_wealth_fish.unity3d";

            FishHelper.FishBgBundleName = "fish_lw/ui_fishbg.unity3d";
            // These four fields hold lists. Each list is passed whole to LoadBundleAsync and added
            // as one task.
            FishHelper.FishInGamePrizeBundleName = new List<string>() { "fish_lw/ingame_prize.unity3d","fish_jurassic/boss_ui.unity3d"};
            FishHelper.EffectBundleName = new List<string>() { "fish_lw/effect.unity3d","fish_jurassic/item_boss_effect.unity3d" };
            FishHelper.FishBundleName = new List<string>() { "fish_new_common/fish.unity3d", "fish_lw/fish.unity3d" ,"fish_jurassic/fish.unity3d"};
            FishHelper.FishExclusiveBossCommingBundleName = new List<string>() { "fish_lw/ui_fish_boss_comming.unity3d","fish_jurassic/ui_fish_boss_comming.unity3d" };
            
            this.progress = 0;

            // Without audio the list holds 40 tasks: 18 atlas loads, the scene and config bundles,
            // and 20 FishHelper loads. Audio adds as many tasks as LoadGameAudioResources returns.
            List<ETTask> tasks = new List<ETTask>();
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas0_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas1_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas2.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas2_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas_3.unity3d"));


            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/ui_ingame_cannon_atlas.unity3d"));

            tasks.Add(GameScene.LoadBundleAsync("fish_lw/ui_ingame_atlas.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas7.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas8.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas9.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas10.unity3d"));

	        tasks.Add(GameScene.LoadBundleAsync("fish_jurassic/ui_ingame_atlas.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_jurassic/fish_atlas_0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_jurassic/fish_atlas_1.unity3d"));
	        
			// Audio for all four folders comes from one call, and its tasks join the same wait as
			// the bundles.
			tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("fish_common","fish_new_common", "fish_jurassic", "fish_lw"));
            tasks.Add(GameScene.LoadBundleAsync("fish_scene.unity3d"));
            // The config bundle goes through ResourcesComponent rather than GameScene, and is
            // unloaded again once the configs have been read.
            tasks.Add(ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));

            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.HuoniaogongBulletBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.ScoreBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.CoinBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.EffectBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishNetBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.BulletBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishPrefabManagerBundleName));
            
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBgBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCommingBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBossCommingBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishExclusiveBossCommingBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.InGameCannonBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCannonRateItemBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCannonRateViewBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishInGamePrizeBundleName));
	        tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishInGameGoldenWealthBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishGoodsBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishAwardBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishInGameBossUIName));
			
            await ETTaskHelper.WaitAll(tasks,()=>
            {
                // This uses integer division. With 50 tasks each call adds 2, and fifty calls
                // reach 100. With 45 tasks each call still adds 2, so the total stops at 90. With
                // more than 100 tasks each call adds 0. The assignment at the end sets 100 in
                // every case.
                this.progress += (100 / tasks.Count);
            });
            
            // Reads both the shared Fish_Common config and the Fish_BNCF config. This relies on
            // gameconfig.unity3d having finished loading in the wait above.
            GameScene.AddComponent<GameConfigComponent>().Load("Fish_Common","Fish_BNCF");
            ETModel.Game.Scene.GetComponent<ResourcesComponent>().UnloadBundle("gameconfig.unity3d");
            // The using block disposes the SceneChangeComponent once the change to the fish scene
            // has been awaited.
            using (SceneChangeComponent sceneChangeComponent = ETModel.Game.Scene.AddComponent<SceneChangeComponent>())
            {
                await sceneChangeComponent.ChangeSceneAsync("fish");
            }      

            // Progress reaches 100 only after the scene change has completed.
            this.progress = 100;
        }
    }
}
