/*
 * Loads the "Slots_FFF_Game" audio, the slots scene, game-config and effect bundles, and four UI
 * packages including Novice, all awaited together. It reads the "Slots_FFF" config, unloads the
 * config bundle, then enters the "slots" scene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.Loader("Slots_FFF_Game")]
    public class Slots_FFF_GameLoader : LoaderBase
    {
        public override async ETModel.ETTask LoadAsync()
        {
            // 60 fps, the rate every slot loader sets; the Init and MMJL loaders use 30.
            Application.targetFrameRate = 60;
            await base.LoadAsync();
            var gameScene = Game.Scene.GetComponent<GameScene>();

            this.progress = 0;
            List<ETModel.ETTask> tasks = new List<ETModel.ETTask>();
            // Two audio keys are passed, "slots" and this game's own, and the returned tasks all
            // join the batch.
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("slots", "slots_fff"));
            tasks.Add(gameScene.LoadBundleAsync("slots_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(gameScene.LoadBundleAsync("game_effect.unity3d"));
            tasks.Add(gameScene.AddPackageAsync("slots/Slots"));
            tasks.Add(gameScene.AddPackageAsync("Slots_FFF/FFFGame"));
            tasks.Add(gameScene.AddPackageAsync("InGameTool"));
            tasks.Add(gameScene.AddPackageAsync("Novice"));
            await ETModel.ETTaskHelper.WaitAll(tasks, () =>
            {
                this.progress += 100 / tasks.Count;
            });

            gameScene.AddComponent<GameConfigComponent>().Load("Slots_FFF");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            using (var change = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await change.ChangeSceneAsync("slots");
            }
            this.progress = 100;
        }
    }
}
