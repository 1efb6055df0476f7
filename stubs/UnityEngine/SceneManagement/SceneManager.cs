// Stand-in for UnityEngine.SceneManagement (Unity engine): scenes by name. A scene's objects come from
// a file <name>.unity in a bundle folder under Res/Bundles (a JSON array of root objects in the
// prefab form AssetBundle reads); a scene without a file is empty. Loading a scene ends on the next
// frame and replaces the objects of the scene before it; objects made at run time stay.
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
        private static readonly List<GameObject> sceneObjects = new List<GameObject>();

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
            foreach (GameObject go in sceneObjects)
            {
                Object.DestroyImmediate(go);
            }
            sceneObjects.Clear();
            string bundles = Application.dataPath == null ? null : Path.Combine(Application.dataPath, "Bundles");
            string[] files = bundles != null && Directory.Exists(bundles) ? Directory.GetFiles(bundles, sceneName + ".unity", SearchOption.AllDirectories) : new string[0];
            if (files.Length > 0)
            {
                sceneObjects.AddRange(AssetBundle.LoadScene(files[0]));
            }
            active = new Scene { name = sceneName };
        }
    }
}
