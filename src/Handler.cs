/*
 * Prepares the client for one of four fish-shooting game variants, each picked by the string key
 * in its LoaderAttribute. Every loader runs the same sequence: set the frame rate, run the base
 * loader, and write bundle paths into FishHelper's static fields. It then queues asynchronous
 * bundle loads, waits for all of them while advancing progress, reads the configuration tables,
 * unloads the config bundle and switches to the "fish" scene. FishHelper is shared state: its
 * fields must be assigned before the tasks that read them are queued, and any field a loader
 * leaves unassigned keeps whatever an earlier loader wrote.
 */
using System;
using System.Collections.Generic;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
    /// <summary>
    /// Loader registered under "Fish_Hw_Game". Its bundles come from the fish_hw folder and the
    /// shared fish_global folder, plus root-level bundles for the scene, golden wealth and
    /// configuration.
    /// </summary>
    [LoaderAttribute("Fish_Hw_Game")]
    public class Fish_Hw_GameLoader : LoaderBase
    { 
        /// <summary>
        /// The returned task completes only after every bundle has loaded, the config tables have
        /// been read and the scene change has finished, with progress then set to 100.
        /// </summary>
        public override async ETTask LoadAsync()
        {
            // Caps rendering at 30 frames per second. Here it is set before the base load; the
            // Jurassic loader sets it after.
            Application.targetFrameRate = 30;
            // The base loader's work finishes before any bundle path is assigned or any load is
            // queued.
            await base.LoadAsync();
            GameScene GameScene = Game.Scene.GetComponent<GameScene>();

            // Every path is assigned before the task list is built, because the later
            // LoadBundleAsync calls read these FishHelper fields at the moment each task is
            // queued.
            FishHelper.FishGoodsBundleName = "fish_hw/goods.unity3d";
            FishHelper.FishInGameToolBundleName = "fish_hw/ingame_tool.unity3d";
            FishHelper.FishCannonRateItemBundleName = "fish_hw/cannon_rate_item.unity3d";
            FishHelper.FishCannonRateViewBundleName = "fish_hw/cannon_rate_view.unity3d";
            FishHelper.FishInGameRoomInfoBundleName = "fish_hw/ingame_room_info.unity3d";
            FishHelper.FishPrefabManagerBundleName = "fish_hw/fishprefabmanager.unity3d";
            FishHelper.FishNetBundleName = "fish_hw/fishnet.unity3d";
            FishHelper.BulletBundleName = "fish_hw/bullet.unity3d";
            FishHelper.ScoreBundleName = "fish_hw/score.unity3d";
            FishHelper.CoinBundleName = "fish_hw/coin.unity3d";
            FishHelper.InGameCannonBundleName = "fish_hw/ui_ingame_cannon.unity3d";
            FishHelper.FishBgBundleName = "fish_hw/ui_fishbg.unity3d";
            // The fish bundle is a list so a variant can combine several folders; Hw needs only
            // its own fish bundle.
            FishHelper.FishBundleName = new List<string>()
            {
                "fish_hw/fish.unity3d",
            };

            FishHelper.FishAwardBundleName = "fish_hw/award.unity3d";
            FishHelper.FishCommingBundleName = "fish_hw/ui_fish_comming.unity3d";
            FishHelper.FishExclusiveBossCommingBundleName = new List<string>()
            {
                "fish_hw/ui_fish_boss_comming.unity3d",
            };

            FishHelper.FishSpecialBulletBundleName = "fish_hw/special_bullet.unity3d";
            FishHelper.FishInGamePrizeBundleName = new List<string>()
            {
                "fish_hw/boss_ui.unity3d",
            };

            // Both fields point at the same root-level bundle, so that path is queued twice in the
            // list below.
            FishHelper.FishBossCommingBundleName = "golden_wealth_fish.unity3d";
            FishHelper.FishInGameGoldenWealthBundleName = "golden_wealth_fish.unity3d";
            // Reset to 0 before waiting, since the WaitAll callback only ever adds to it.
            progress = 0;
            // Collects every pending load; its final Count is the divisor for each progress step.
            List<ETTask> tasks = new List<ETTask>();
            #region 资源加载-Hw
            // Sixteen atlas bundles are queued by literal path rather than through FishHelper.
            // fish_atlas6 and fish_atlas_6 are distinct names, and both are requested.
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas2.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas3.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas4.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas5.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas6.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas_6.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas7.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas8.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas9.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas10.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas11.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas12.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas13.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_hw/fish_atlas14.unity3d"));
            #endregion
            #region 全局-global
            // The fish_global bundles are requested by this loader only, among the four.
            tasks.Add(GameScene.LoadBundleAsync("fish_global/global.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_global/global_onlynew.unity3d"));
            #endregion
            #region 音效资源

            // The audio component returns a collection of tasks for the given folder name.
            // AddRange lets their number vary, but that number also changes tasks.Count and so the
            // progress step size.
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("fish_hw"));
            #endregion

            #region 场景
            // The scene bundle loads alongside the assets; the scene itself is entered only after
            // WaitAll.
            tasks.Add(GameScene.LoadBundleAsync("fish_scene.unity3d"));
            #endregion

            #region 游戏配置表
            // The config bundle is loaded through the model-layer ResourcesComponent rather than
            // GameScene, and that same component unloads it after the tables are read.
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().
                LoadBundleAsync("gameconfig.unity3d"));
            // From here the paths assigned above are queued. The list-valued fields use the
            // LoadBundleAsync overload that takes several names and yields one task.
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.ScoreBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.CoinBundleName));
            #endregion
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishNetBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.BulletBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishPrefabManagerBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBgBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.InGameCannonBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCannonRateItemBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCannonRateViewBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishGoodsBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishInGameToolBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCommingBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBossCommingBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishExclusiveBossCommingBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishInGameGoldenWealthBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishAwardBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishSpecialBulletBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishInGamePrizeBundleName));
            // No code after this await runs until WaitAll has finished with the whole list, so the
            // config read and scene change can rely on the queued bundles.
            await ETTaskHelper.WaitAll(tasks, () =>
            {
                // Integer division means a fixed step: with 40 tasks, each call adds 100 / 40 = 2,
                // so progress reaches 80 rather than 100. The total is exactly 100 only when the
                // count divides 100, and above 100 tasks every step is 0.
                progress += (100 / tasks.Count);
            });
            // The tables are read only after WaitAll, since they come from gameconfig.unity3d. The
            // shared "Fish_Common" set is passed together with the variant-specific "Fish_Hw".
            GameScene.AddComponent<GameConfigComponent>().Load("Fish_Common", "Fish_Hw");
            // Must stay after the Load call, which reads its tables from this bundle; the bundle
            // does not stay loaded once the tables are in.
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().
               UnloadBundle("gameconfig.unity3d");
            // A new SceneChangeComponent is added to Game.Scene on every load, and the using block
            // disposes it once the switch to "fish" has completed.
            using (ETModel.SceneChangeComponent sceneChangeComponent = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await sceneChangeComponent.ChangeSceneAsync("fish");
            }
            // Forces progress to 100, covering the remainder lost to the integer steps.
            progress = 100;
        }
    }

    /// <summary>
    /// Loader for "Fish_Jurassic_Game". It draws shared assets from fish_common and fish_new_common
    /// and its own assets from fish_jurassic.
    /// </summary>
    [LoaderAttribute("Fish_Jurassic_Game")]
    public class Fish_Jurassic_GameLoader : LoaderBase
    {
        /// <summary>
        /// Follows the same sequence as the Hw loader, with a different set of FishHelper paths,
        /// literal atlases and audio folders, and the "Fish_Jurassic" config name.
        /// </summary>
        public override async ETTask LoadAsync()
        {
            await base.LoadAsync();
            // Unlike the other three loaders, the frame rate is set only after the base load has
            // completed.
            Application.targetFrameRate = 30;
            GameScene GameScene = Game.Scene.GetComponent<GameScene>();
            // Cannon-rate and goods bundles come from fish_common, and most gameplay bundles from
            // fish_new_common. HuoniaogongBulletBundleName and FishInGameBossUIName are assigned
            // here and in LW but not in Hw.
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
            FishHelper.FishAwardBundleName = "fish_new_common/award.unity3d";
            FishHelper.InGameCannonBundleName = "fish_new_common/ui_ingame_cannon.unity3d";
            FishHelper.FishBossCommingBundleName = "golden_wealth_fish.unity3d";
            FishHelper.FishInGameGoldenWealthBundleName = "golden_wealth_fish.unity3d";
            // The shared fish bundle and the variant's own fish bundle go into one list, so they
            // are queued together as a single task.
            FishHelper.FishBundleName = new List<string>()
            {
                "fish_new_common/fish.unity3d",
                "fish_jurassic/fish.unity3d",
            };
            FishHelper.FishExclusiveBossCommingBundleName = new List<string>()
            {
                "fish_jurassic/ui_fish_boss_comming.unity3d",
            };
            FishHelper.FishInGamePrizeBundleName = new List<string>()
            {
                "fish_jurassic/boss_ui.unity3d",
            };
            FishHelper.FishBgBundleName = "fish_jurassic/ui_fishbg.unity3d";
            // EffectBundleName is assigned by the Jurassic and LW loaders only. Hw and SSS neither
            // assign nor queue it.
            FishHelper.EffectBundleName = new List<string>()
            {
                "fish_jurassic/item_boss_effect.unity3d",
            };
            // Reset before waiting; the callback below only increments.
            progress = 0;
            List<ETTask> tasks = new List<ETTask>();
            #region 资源加载-Jurassic
            // Eight fish_new_common atlases and the cannon atlas come first, then the
            // fish_jurassic UI atlas and two fish atlases.
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas0_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas1_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas2.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas2_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas_3.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/ui_ingame_cannon_atlas.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_jurassic/ui_ingame_atlas.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_jurassic/fish_atlas_0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_jurassic/fish_atlas_1.unity3d"));
            #endregion
            #region 音效资源

            // Audio is requested for all three folders this variant draws from; the number of
            // tasks added depends on what the audio component returns.
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("fish_common", "fish_new_common", "fish_jurassic"));
            #endregion

            #region 场景
            tasks.Add(GameScene.LoadBundleAsync("fish_scene.unity3d"));
            #endregion

            #region 游戏配置表
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().
                LoadBundleAsync("gameconfig.unity3d"));
            // The Huoniaogong bullet and effect bundles are queued on top of the set the Hw loader
            // uses.
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.HuoniaogongBulletBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.ScoreBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.CoinBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.EffectBundleName));
            #endregion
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
            // FishInGameBossUIName points at fish_new_common/boss_ui, which differs from the
            // fish_jurassic boss_ui in FishInGamePrizeBundleName, so both are loaded.
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishInGameBossUIName));
            // Every task is already in the list when WaitAll starts, so tasks.Count read inside
            // the callback is the final count.
            await ETTaskHelper.WaitAll(tasks, () =>
            {
                // The same fixed integer step as in the Hw loader, so the total falls short of 100
                // unless the count divides 100 exactly.
                progress += (100 / tasks.Count);
            });
            // Loads the shared "Fish_Common" tables together with "Fish_Jurassic", while the
            // config bundle is still loaded.
            GameScene.AddComponent<GameConfigComponent>().Load("Fish_Common", "Fish_Jurassic");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().
               UnloadBundle("gameconfig.unity3d");
            using (ETModel.SceneChangeComponent sceneChangeComponent = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await sceneChangeComponent.ChangeSceneAsync("fish");
            }
            // Covers the remainder left by the integer progress steps.
            progress = 100;
        }
    }

    /// <summary>
    /// Loader for "Fish_LW_Game". Its shared-folder FishHelper paths match the Jurassic loader
    /// field for field; only the fish_lw paths differ.
    /// </summary>
    [LoaderAttribute("Fish_LW_Game")]
    public class Fish_LW_GameLoader : LoaderBase
    {
        /// <summary>
        /// As in Hw and SSS, the frame rate is set before base.LoadAsync.
        /// </summary>
        public override async ETTask LoadAsync()
        {
            Application.targetFrameRate = 30;
            await base.LoadAsync();
            GameScene GameScene = Game.Scene.GetComponent<GameScene>();

            // These shared-folder assignments must stay ahead of the task list, as in the other
            // loaders.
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
            FishHelper.FishBossCommingBundleName = "golden_wealth_fish.unity3d";
            FishHelper.FishInGameGoldenWealthBundleName = "golden_wealth_fish.unity3d";

            // The background, prize, effect, fish and boss-coming bundles come from fish_lw. The
            // prize bundle here is ingame_prize rather than boss_ui.
            FishHelper.FishBgBundleName = "fish_lw/ui_fishbg.unity3d";
            FishHelper.FishInGamePrizeBundleName = new List<string>()
            {
                "fish_lw/ingame_prize.unity3d",
            };
            FishHelper.EffectBundleName = new List<string>()
            {
                "fish_lw/effect.unity3d",
            };
            // The shared and LW fish bundles are loaded as one task through the list overload.
            FishHelper.FishBundleName = new List<string>()
            {
                "fish_new_common/fish.unity3d",
                "fish_lw/fish.unity3d",
            };
            FishHelper.FishExclusiveBossCommingBundleName = new List<string>()
            {
                "fish_lw/ui_fish_boss_comming.unity3d",
            };
            progress = 0;
            List<ETTask> tasks = new List<ETTask>();
            #region 资源加载-LW
          
            // These nine fish_new_common bundles are the same list the Jurassic loader requests.
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas0_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas1_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas2.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas2_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/fish_atlas_3.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_new_common/ui_ingame_cannon_atlas.unity3d"));

            // The fish_lw atlas numbers skip from 0 to 7; the loader requests exactly the names
            // listed.
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/ui_ingame_atlas.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas7.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas8.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas9.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_lw/fish_atlas10.unity3d"));
            #endregion

            #region 音效资源

            // Audio for fish_common, fish_new_common and fish_lw.
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("fish_common", "fish_new_common", "fish_lw"));
            #endregion

            #region 场景
            tasks.Add(GameScene.LoadBundleAsync("fish_scene.unity3d"));
            #endregion

            #region 游戏配置表
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().
                LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.HuoniaogongBulletBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.ScoreBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.CoinBundleName));
            // The effect list set above, loaded as a single task.
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.EffectBundleName));
            #endregion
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
            // Progress advances by 100 divided by the final task count per call, as in the other
            // loaders.
            await ETTaskHelper.WaitAll(tasks, () =>
            {
                progress += (100 / tasks.Count);
            });
            // The "Fish_LW" tables are loaded together with the shared "Fish_Common" set, before
            // the config bundle is unloaded.
            GameScene.AddComponent<GameConfigComponent>().Load("Fish_Common", "Fish_LW");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().
               UnloadBundle("gameconfig.unity3d");
            using (ETModel.SceneChangeComponent sceneChangeComponent = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await sceneChangeComponent.ChangeSceneAsync("fish");
            }
            // Covers the remainder left by the integer progress steps.
            progress = 100;
        }
    }

    /// <summary>
    /// Loader for "Fish_SSS_Game". Most gameplay assets come from fish_sss, while score, goods,
    /// cannon-rate, tool and room-info bundles come from fish_common.
    /// </summary>
    [LoaderAttribute("Fish_SSS_Game")]
    public class Fish_SSS_GameLoader : LoaderBase
    {
        /// <summary>
        /// Queues fewer FishHelper-driven loads than the other loaders: no boss-coming, golden
        /// wealth, award, prize, effect, boss UI or in-game tool bundles.
        /// </summary>
        public override async ETTask LoadAsync()
        {
            Application.targetFrameRate = 30;
            await base.LoadAsync();
            GameScene GameScene = Game.Scene.GetComponent<GameScene>();

            // Only the fields listed here are assigned. Fields such as FishAwardBundleName or
            // EffectBundleName keep any value an earlier loader wrote, and this loader does not
            // queue them.
            FishHelper.HuoniaogongBulletBundleName = "fish_sss/bullet_huoniaogong.unity3d";
            FishHelper.ScoreBundleName = "fish_common/score.unity3d";
            FishHelper.CoinBundleName = "fish_sss/coin.unity3d";
            FishHelper.FishGoodsBundleName = "fish_common/goods.unity3d";
            FishHelper.FishNetBundleName = "fish_sss/fishnet.unity3d";
            FishHelper.BulletBundleName = "fish_sss/bullet.unity3d";
            FishHelper.InGameCannonBundleName = "fish_sss/ui_ingame_cannon.unity3d";
            FishHelper.FishCommingBundleName = "fish_sss/ui_fish_comming.unity3d";
            FishHelper.FishBgBundleName = "fish_sss/ui_fishbg.unity3d";
            FishHelper.FishBundleName = new List<string>()
            {
                "fish_sss/fish.unity3d",
            };
            FishHelper.FishPrefabManagerBundleName = "fish_sss/fishprefabmanager.unity3d";
            FishHelper.FishCannonRateItemBundleName = "fish_common/cannon_rate_item.unity3d";
            FishHelper.FishCannonRateViewBundleName = "fish_common/cannon_rate_view.unity3d";
            // LockSkillBundleName is assigned and loaded only by this loader.
            FishHelper.LockSkillBundleName = "fish_sss/ui_lock_view.unity3d";
            FishHelper.FishInGameToolBundleName = "fish_common/ingame_tool.unity3d";
            FishHelper.FishInGameRoomInfoBundleName = "fish_common/ingame_room_info.unity3d";
            // Reset before waiting; the callback only increments.
            progress = 0;
            List<ETTask> tasks = new List<ETTask>();
            #region 资源加载-SSS

            // Queues fifteen numbered atlases, two extra fish atlases and seven effect-material
            // bundles by literal path.
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas0.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas2.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas3.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas4.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas5.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas6.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas7.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas8.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas9.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas10.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas11.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas12.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas13.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/fish_atlas14.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/other_fish_atlas.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/other_fish_atlas1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/effect_mat_1.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/effect_mat_2.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/effect_mat_3.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/effect_mat_4.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/effect_mat_5.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/effect_mat_6.unity3d"));
            tasks.Add(GameScene.LoadBundleAsync("fish_sss/effect_mat_7.unity3d"));
            #endregion
            #region 音效资源

            // Audio for fish_common and fish_sss only.
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("fish_common", "fish_sss"));
            #endregion

            #region 场景
            tasks.Add(GameScene.LoadBundleAsync("fish_scene.unity3d"));
            #endregion

            #region 游戏配置表
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().
                LoadBundleAsync("gameconfig.unity3d"));
            // As in the other loaders, the fish list is queued as a single task.
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.HuoniaogongBulletBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.ScoreBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.CoinBundleName));
            #endregion
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishNetBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.BulletBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishPrefabManagerBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishBgBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCommingBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.InGameCannonBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCannonRateItemBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishCannonRateViewBundleName));
            // The lock-view bundle named above, loaded with the rest.
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.LockSkillBundleName));
            tasks.Add(GameScene.LoadBundleAsync(FishHelper.FishGoodsBundleName));
            // Same progress rule as the other loaders: with more than 50 tasks each step is 1, so
            // 60 tasks would leave progress at 60 until the final assignment.
            await ETTaskHelper.WaitAll(tasks, () =>
            {
                progress += (100 / tasks.Count);
            });
            // The "Fish_SSS" tables are loaded together with the shared "Fish_Common" set.
            GameScene.AddComponent<GameConfigComponent>().Load("Fish_Common", "Fish_SSS");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().
               UnloadBundle("gameconfig.unity3d");
            using (ETModel.SceneChangeComponent sceneChangeComponent = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await sceneChangeComponent.ChangeSceneAsync("fish");
            }
            // Sets progress to 100 once the scene change has completed.
            progress = 100;
        }
    }
}
