/*
 * Loads the "Slots_DFDC_Game" audio, the slots scene, game-config and effect bundles, and three UI
 * packages as one batch. It then reads the "Slots_DFDC" config and releases the config bundle
 * before switching to the "slots" scene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.Loader("Slots_DFDC_Game")]
    public class Slots_DFDC_GameLoader : LoaderBase
    {
        public override async ETModel.ETTask LoadAsync()
        {
            Application.targetFrameRate = 60;
            await base.LoadAsync();
            var gameScene = Game.Scene.GetComponent<GameScene>();

            this.progress = 0;
            List<ETModel.ETTask> tasks = new List<ETModel.ETTask>();
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("slots", "slots_dfdc"));
            tasks.Add(gameScene.LoadBundleAsync("slots_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(gameScene.LoadBundleAsync("game_effect.unity3d"));
            tasks.Add(gameScene.AddPackageAsync("slots/Slots"));
            tasks.Add(gameScene.AddPackageAsync("Slots_DFDC/DFDCGame"));
            tasks.Add(gameScene.AddPackageAsync("InGameTool"));
            await ETModel.ETTaskHelper.WaitAll(tasks, () =>
            {
                this.progress += 100 / tasks.Count;
            });

            // Must follow WaitAll, since gameconfig.unity3d is one of the queued tasks, and
            // precede the unload on the next line.
            gameScene.AddComponent<GameConfigComponent>().Load("Slots_DFDC");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            // The using disposes the SceneChangeComponent once ChangeSceneAsync completes.
            using (var change = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await change.ChangeSceneAsync("slots");
            }
            this.progress = 100;
        }
    }
}
