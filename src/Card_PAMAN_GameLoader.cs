/*
 * Loads the Card_PAMAN game's assets and then switches to the shared "common" scene. The font
 * bundle is awaited and registered with FairyGUI first. Audio, the common scene bundle, the config
 * bundle and the UI package then load together, and progress rises as each one finishes.
 */
using System;
using System.Collections.Generic;
using ETModel;

namespace ETHotfix
{
    [ETModel.LoaderAttribute("Card_PAMAN_Game")]
    public class Card_PAMAN_GameLoader : LoaderBase
    {
        public override async ETTask LoadAsync()
        {
            GameScene GameScene = Game.Scene.GetComponent<GameScene>();
            await base.LoadAsync();
            await GameScene.LoadBundleAsync("card_paman/font.unity3d"); 
            
            // The font is registered only if the asset is found. If it is missing, no Font_PAMAN
            // font is registered and loading still goes on.
            if (ETModel.Game.Scene.GetComponent<ResourcesComponent>().TryGetAsset("card_paman/font.unity3d", "Font_PAMAN", out UnityEngine.Object obj))
            {
                FairyGUI.DynamicFont dFont = new FairyGUI.DynamicFont();
                dFont.name = "Font_PAMAN";
                dFont.nativeFont = obj as UnityEngine.Font;
                FairyGUI.FontManager.RegisterFont(dFont);
            }
            
            // Resets progress before the parallel loads, so anything the base loader set is
            // discarded.
            this.progress = 0;

            List<ETTask> tasks = new List<ETTask>();
            tasks.AddRange(Game.Scene.GetComponent<MusicSoundComponent>().LoadGameAudioResources("card_paman"));
            tasks.Add(GameScene.LoadBundleAsync("common_scene.unity3d"));
            tasks.Add(ETModel.Game.Scene.GetComponent<ResourcesComponent>().LoadBundleAsync("gameconfig.unity3d"));
            tasks.Add(GameScene.AddPackageAsync("Card_PAMAN/PAMANGame"));
            await ETTaskHelper.WaitAll(tasks,()=>
            {
                // This uses integer division. With 7 tasks each call adds 14, so seven calls reach
                // 98. The assignment after the scene change is what sets exactly 100.
                this.progress += (100 / tasks.Count);
            });
            
            GameScene.AddComponent<GameConfigComponent>().Load("Card_PAMAN");
            // Unloaded only after Load has read the config out of it.
            ETModel.Game.Scene.GetComponent<ResourcesComponent>().UnloadBundle("gameconfig.unity3d");
            using (SceneChangeComponent sceneChangeComponent = ETModel.Game.Scene.AddComponent<SceneChangeComponent>())
            {
                await sceneChangeComponent.ChangeSceneAsync("common");
            }                       
            this.progress = 100;
        }
    }
}
