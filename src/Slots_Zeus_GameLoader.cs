/*
 * Loads the Zeus slot game the same way the other slot loaders do, but reads its config from both
 * Slots_Common and Slots_Zeus. It caps the frame rate at 60, loads audio, bundles and packages in
 * parallel with progress steps, unloads the config bundle, and switches to the slots scene.
 */
using ETModel;

namespace ETHotfix
{
    [Loader("Slots_Zeus_Game")]
    public class Slots_Zeus_GameLoader : LoaderBase
    {
        public override async ETTask LoadAsync()
        {
            UnityEngine.Application.targetFrameRate = 60;
            await base.LoadAsync();
            GameScene scene = Game.Scene.GetComponent<GameScene>();
            progress = 0;
            System.Collections.Generic.List<ETTask> tasks = new System.Collections.Generic.List<ETTask>();
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("slots", "slots_zeus"));
            tasks.Add(scene.LoadBundleAsync("slots_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(scene.LoadBundleAsync("game_effect.unity3d"));
            tasks.Add(scene.AddPackageAsync("slots/Slots"));
            tasks.Add(scene.AddPackageAsync("Slots_Zeus/ZeusGame"));
            tasks.Add(scene.AddPackageAsync("InGameTool"));
            tasks.Add(scene.AddPackageAsync("Novice"));
            // Each finished task adds 100 / count rounded down, so 9 tasks reach only 99. The
            // config is read after this wait and before its bundle is unloaded.
            await ETTaskHelper.WaitAll(tasks, () => { progress += (100 / tasks.Count); });

            // 添加 GameConfigComponent
            scene.AddComponent<GameConfigComponent>().Load("Slots_Common", "Slots_Zeus");

            // 卸载gameconfig
            ETModel.Game.Scene.GetComponent<ResourcesComponent>().UnloadBundle("gameconfig.unity3d");

            using (SceneChangeComponent sceneChangeComponent = ETModel.Game.Scene.AddComponent<SceneChangeComponent>())
            {
                await sceneChangeComponent.ChangeSceneAsync("slots");
            }

            // Set to 100 only after the scene switch completes.
            progress = 100;
        }
    }
}
