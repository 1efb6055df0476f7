/*
 * Loads the "Slots_DFDC_2_Game" assets as one awaited batch: audio for two keys, the slots scene,
 * game-config and effect bundles, and four UI packages including Novice. It reads the
 * "Slots_DFDC_2" config, unloads the config bundle, then enters the "slots" scene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.Loader("Slots_DFDC_2_Game")]
    public class Slots_DFDC_2_GameLoader : LoaderBase
    {
        public override async ETModel.ETTask LoadAsync()
        {
            Application.targetFrameRate = 60;
            await base.LoadAsync();
            var gameScene = Game.Scene.GetComponent<GameScene>();

            this.progress = 0;
            List<ETModel.ETTask> tasks = new List<ETModel.ETTask>();
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("slots", "slots_dfdc_2"));
            tasks.Add(gameScene.LoadBundleAsync("slots_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(gameScene.LoadBundleAsync("game_effect.unity3d"));
            tasks.Add(gameScene.AddPackageAsync("slots/Slots"));
            tasks.Add(gameScene.AddPackageAsync("Slots_DFDC_2/DFDC_2Game"));
            tasks.Add(gameScene.AddPackageAsync("InGameTool"));
            tasks.Add(gameScene.AddPackageAsync("Novice"));
            await ETModel.ETTaskHelper.WaitAll(tasks, () =>
            {
                // Integer step. With 3 audio tasks the list holds 10, so each callback adds 10.
                // With 4 it holds 11 and each adds 9, reaching 99, which the last line raises to
                // 100.
                this.progress += 100 / tasks.Count;
            });

            gameScene.AddComponent<GameConfigComponent>().Load("Slots_DFDC_2");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            using (var change = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await change.ChangeSceneAsync("slots");
            }
            this.progress = 100;
        }
    }
}
