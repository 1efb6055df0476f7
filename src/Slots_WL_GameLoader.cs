/*
 * Loads the WL slot game. It caps the frame rate at 60 and loads audio, bundles and UI packages in
 * parallel, raising progress as each finishes. Then it loads the Slots_WL config, unloads the
 * config bundle and switches to the slots scene.
 */
using ETModel;

namespace ETHotfix
{
    [Loader("Slots_WL_Game")]
    public class Slots_WL_GameLoader : LoaderBase
    {
        public override async ETTask LoadAsync()
        {
            UnityEngine.Application.targetFrameRate = 60;
            await base.LoadAsync();
            GameScene scene = Game.Scene.GetComponent<GameScene>();
            progress = 0;
            System.Collections.Generic.List<ETTask> tasks = new System.Collections.Generic.List<ETTask>();
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("slots", "slots_wl"));
            tasks.Add(scene.LoadBundleAsync("slots_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(scene.LoadBundleAsync("game_effect.unity3d"));
            tasks.Add(scene.AddPackageAsync("slots/Slots"));
            tasks.Add(scene.AddPackageAsync("Slots_WL/WLGame"));
            tasks.Add(scene.AddPackageAsync("InGameTool"));
            tasks.Add(scene.AddPackageAsync("Novice"));
            // Integer division rounds each step down: with 9 tasks each adds 11 and the total
            // reaches 99, so progress is set to 100 at the end. The config load below runs after
            // this wait and before the gameconfig bundle is unloaded.
            await ETTaskHelper.WaitAll(tasks, () => { progress += (100 / tasks.Count); });

            // 添加 GameConfigComponent
            scene.AddComponent<GameConfigComponent>().Load("Slots_WL");

            // 卸载gameconfig
            ETModel.Game.Scene.GetComponent<ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            // The using block disposes the scene change component once the switch to slots
            // completes.
            using (SceneChangeComponent sceneChangeComponent = ETModel.Game.Scene.AddComponent<SceneChangeComponent>())
            {
                await sceneChangeComponent.ChangeSceneAsync("slots");
            }

            progress = 100;
        }
    }
}
