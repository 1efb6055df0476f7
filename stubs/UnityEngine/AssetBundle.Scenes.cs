// Stand-in for UnityEngine.AssetBundle (Unity engine), the scene part: builds the live root objects
// of a scene file (see SceneManagement/SceneManager.cs).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public partial class AssetBundle
    {
        internal static List<GameObject> LoadScene(string path)
        {
            List<GameObject> roots = new List<GameObject>();
            using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(path)))
            {
                foreach (JsonElement element in document.RootElement.EnumerateArray())
                {
                    GameObject asset = Build(element, null, Path.GetDirectoryName(path));
                    GameObject live = Instantiate(asset);
                    DestroyImmediate(asset);
                    roots.Add(live);
                }
            }
            return roots;
        }
    }
}
