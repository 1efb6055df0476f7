/*
 * Loads the "Slots_SweetBonanza_Game" audio and four bundles: the slots scene, game config, this
 * game's effects and the shared game effects. It also loads three UI packages in the same batch,
 * reads "Slots_Common" and "Slots_SweetBonanza" config, unloads the config bundle and enters the
 * "slots" scene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.Loader("Slots_SweetBonanza_Game")]
    public class Slots_SweetBonanza_GameLoader : LoaderBase
    {
        public override async ETModel.ETTask LoadAsync()
        {
            Application.targetFrameRate = 60;
            await base.LoadAsync();
            var gameScene = Game.Scene.GetComponent<GameScene>();

            this.progress = 0;
            List<ETModel.ETTask> tasks = new List<ETModel.ETTask>();
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("slots", "slots_sweetbonanza"));
            tasks.Add(gameScene.LoadBundleAsync("slots_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            // A game-specific effect bundle, loaded in addition to game_effect.unity3d.
            tasks.Add(gameScene.LoadBundleAsync("slots_sweetbonanza/effect.unity3d"));
            tasks.Add(gameScene.LoadBundleAsync("game_effect.unity3d"));
            tasks.Add(gameScene.AddPackageAsync("slots/Slots"));
            tasks.Add(gameScene.AddPackageAsync("Slots_SweetBonanza/SweetBonanzaGame"));
            tasks.Add(gameScene.AddPackageAsync("InGameTool"));
            await ETModel.ETTaskHelper.WaitAll(tasks, () =>
            {
                this.progress += 100 / tasks.Count;
            });

            // Config is read only after the whole batch completes, since the bundle it needs is
            // one of the tasks.
            gameScene.AddComponent<GameConfigComponent>().Load("Slots_Common", "Slots_SweetBonanza");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            using (var change = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await change.ChangeSceneAsync("slots");
            }
            this.progress = 100;
        }
    }
}
