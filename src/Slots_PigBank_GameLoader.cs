/*
 * Loads the "Slots_PigBank_Game" audio and four bundles: the slots scene, game config, this game's
 * own effects and the shared game effects. It also loads three UI packages in the same batch,
 * reads the "Slots_PigBank" config, unloads the config bundle and enters the "slots" scene.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.Loader("Slots_PigBank_Game")]
    public class Slots_PigBank_GameLoader : LoaderBase
    {
        public override async ETModel.ETTask LoadAsync()
        {
            Application.targetFrameRate = 60;
            await base.LoadAsync();
            var gameScene = Game.Scene.GetComponent<GameScene>();

            this.progress = 0;
            List<ETModel.ETTask> tasks = new List<ETModel.ETTask>();
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("slots", "slots_pigbank"));
            tasks.Add(gameScene.LoadBundleAsync("slots_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            // An extra game-specific effect bundle loaded alongside game_effect.unity3d.
            tasks.Add(gameScene.LoadBundleAsync("slots_pigbank/effect.unity3d"));
            tasks.Add(gameScene.LoadBundleAsync("game_effect.unity3d"));
            tasks.Add(gameScene.AddPackageAsync("slots/Slots"));
            tasks.Add(gameScene.AddPackageAsync("Slots_PigBank/PigBankGame"));
            tasks.Add(gameScene.AddPackageAsync("InGameTool"));
            await ETModel.ETTaskHelper.WaitAll(tasks, () =>
            {
                // The batch is seven fixed tasks plus the audio ones. With 3 audio tasks, 100 / 10
                // adds 10 per callback.
                this.progress += 100 / tasks.Count;
            });

            gameScene.AddComponent<GameConfigComponent>().Load("Slots_PigBank");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            using (var change = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await change.ChangeSceneAsync("slots");
            }
            this.progress = 100;
        }
    }
}
