/*
 * Loads the "Slots_Gatot_Game" audio, scene, config and effect bundles and three UI packages as
 * one batch. It reads config for two names, unloads the config bundle, then switches to the
 * "slots" scene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.Loader("Slots_Gatot_Game")]
    public class Slots_Gatot_GameLoader : LoaderBase
    {
        public override async ETModel.ETTask LoadAsync()
        {
            Application.targetFrameRate = 60;
            await base.LoadAsync();
            var gameScene = Game.Scene.GetComponent<GameScene>();

            // Reset to 0 because the WaitAll callback only increments it.
            this.progress = 0;
            List<ETModel.ETTask> tasks = new List<ETModel.ETTask>();
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("slots", "slots_gatot"));
            tasks.Add(gameScene.LoadBundleAsync("slots_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(gameScene.LoadBundleAsync("game_effect.unity3d"));
            tasks.Add(gameScene.AddPackageAsync("slots/Slots"));
            tasks.Add(gameScene.AddPackageAsync("Slots_Gatot/GatotGame"));
            tasks.Add(gameScene.AddPackageAsync("InGameTool"));
            await ETModel.ETTaskHelper.WaitAll(tasks, () =>
            {
                this.progress += 100 / tasks.Count;
            });

            // Passes "Slots_Common" along with this game's name; several other slot loaders pass
            // only their own name.
            gameScene.AddComponent<GameConfigComponent>().Load("Slots_Common", "Slots_Gatot");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            using (var change = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await change.ChangeSceneAsync("slots");
            }
            this.progress = 100;
        }
    }
}
