// Stand-in for UnityEngine.SceneManagement (Unity engine): scenes by name. A scene's objects come from
// a file <name>.unity in a bundle folder under Res/Bundles (a JSON array of root objects in the
// prefab form AssetBundle reads); a scene without a file is empty. Loading a scene ends on the next
// frame and destroys every root object of the scene before it, those of its file and those made
// while it was active, but the ones kept with DontDestroyOnLoad.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine.SceneManagement
{
    public partial struct Scene
    {
        public string name { get; internal set; }
    }

    public static partial class SceneManager
    {
        private static Scene active = new Scene { name = "Init" };

        public static Scene GetActiveScene()
        {
            return active;
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            AsyncOperation operation = new AsyncOperation();
            FrameUpdater.Add(() =>
            {
                Load(sceneName);
                operation.Finish();
                return false;
            });
            return operation;
        }

        private static void Load(string sceneName)
        {
            foreach (GameObject go in LowLevel.PlayerLoop.gameObjects.ToArray())
            {
                if (go.transform.parent == null && !go.keptOnLoad)
                {
                    Object.DestroyImmediate(go);
                }
            }
            string bundles = Application.dataPath == null ? null : Path.Combine(Application.dataPath, "Bundles");
            string[] files = bundles != null && Directory.Exists(bundles) ? Directory.GetFiles(bundles, sceneName + ".unity", SearchOption.AllDirectories) : new string[0];
            if (files.Length > 0)
            {
                AssetBundle.LoadScene(files[0]);
            }
            active = new Scene { name = sceneName };
        }
    }
}
