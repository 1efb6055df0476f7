/*
 * Loads the "MMJL_Game" assets as one awaited batch: audio, scene, game-config, roulette and
 * effect bundles, plus one UI package. It then reads the "MMJL" config, unloads the config bundle,
 * switches to the "mmjl" scene and adds a RouletteComponent.
 */
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    [ETModel.Loader("MMJL_Game")]
    public class MMJL_GameLoader : LoaderBase
    {
        /// <summary>
        /// The only loader in this document that overrides Init, here to call the FUI scale helper.
        /// </summary>
        public override void Init()
        {
            #region 设置FUI尺寸
            FUIHelper.SetContentScaleFactor_1625X750();
            #endregion
        }

        public override async ETModel.ETTask LoadAsync()
        {
            // 30 frames per second, unlike the 60 the slot loaders set.
            Application.targetFrameRate = 30;
            await base.LoadAsync();
            var gameScene = Game.Scene.GetComponent<GameScene>();

            this.progress = 0;
            List<ETModel.ETTask> tasks = new List<ETModel.ETTask>();
            // AddRange, because the audio load returns several tasks; the batch is those tasks
            // plus five.
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("mmjl"));
            tasks.Add(gameScene.LoadBundleAsync("mmjl_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(gameScene.LoadBundleAsync("mmjl/rouletteview.unity3d"));
            tasks.Add(gameScene.LoadBundleAsync("mmjl/effect.unity3d"));
            tasks.Add(gameScene.AddPackageAsync("mmjl/MmjlGame"));
            await ETModel.ETTaskHelper.WaitAll(tasks, () =>
            {
                this.progress += 100 / tasks.Count;
            });

            // Read after WaitAll and before the bundle holding the config is unloaded.
            gameScene.AddComponent<GameConfigComponent>().Load("MMJL");
            ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            using (var change = ETModel.Game.Scene.AddComponent<ETModel.SceneChangeComponent>())
            {
                await change.ChangeSceneAsync("mmjl");
            }

            #region 初始化组件
            // Added only after the scene change has finished.
            gameScene.AddComponent<RouletteComponent>();
            #endregion
            this.progress = 100;
        }
    }
}
