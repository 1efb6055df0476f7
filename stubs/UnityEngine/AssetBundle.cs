// Stand-in for UnityEngine.AssetBundle (Unity engine): a bundle is a folder, each file in it one asset
// named by its file name without the extension. Text files (.txt, .json, .bytes) load as TextAsset,
// .png and .jpg as Texture2D, a .prefab file (JSON: name, tag, layer, position, active, components, children, blank) as a GameObject
// tree; other stand-ins add loaders for their own kinds to AssetBundle.loaders. A component's field that holds an asset names
// another file of the prefab's folder ({"type": "ETModel.AudioData, Model", "audioClip": "blank"}).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public partial class AssetBundle : Object
    {
        /// <summary>How each file extension loads.</summary>
        internal static readonly Dictionary<string, Func<string, Object>> loaders = new Dictionary<string, Func<string, Object>>(StringComparer.OrdinalIgnoreCase)
        {
            { ".txt", path => new TextAsset(File.ReadAllBytes(path)) },
            { ".json", path => new TextAsset(File.ReadAllBytes(path)) },
            { ".bytes", path => new TextAsset(File.ReadAllBytes(path)) },
            { ".png", path => new Texture2D(1, 1) },
            { ".jpg", path => new Texture2D(1, 1) },
            { ".prefab", LoadPrefab },
        };

        private readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Object> assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        private AssetBundle(string folder)
        {
            this.name = Path.GetFileName(folder);
            if (!Directory.Exists(folder))
            {
                return;
            }
            foreach (string file in Directory.GetFiles(folder))
            {
                this.files[Path.GetFileNameWithoutExtension(file)] = file;
            }
        }

        /// <summary>Opens the bundle folder at path; a missing folder is an empty bundle.</summary>
        public static AssetBundle LoadFromFile(string path)
        {
            // A folder that does not exist still gives a bundle, one that has no assets. Unity's
            // LoadFromFile gives null when the bundle cannot be loaded.
            return new AssetBundle(path);
        }

        public string[] GetAllAssetNames()
        {
            // Names come back as bare file names with no extension, in the files' own case. Unity
            // returns each asset's full path in lower case, with its extension.
            return new List<string>(this.files.Keys).ToArray();
        }

        public Object LoadAsset(string assetName)
        {
            if (this.assets.TryGetValue(assetName, out Object asset))
            {
                return asset;
            }
            if (!this.files.TryGetValue(assetName, out string file) || !loaders.TryGetValue(Path.GetExtension(file), out Func<string, Object> load))
            {
                return null;
            }
            // A .png or .jpg comes back as a 1x1 Texture2D, and the file is never read. In Unity
            // the texture has the image's size and pixels.
            asset = load(file);
            asset.name = assetName;
            this.assets[assetName] = asset;
            return asset;
        }

        public T LoadAsset<T>(string assetName) where T : Object
        {
            return this.LoadAsset(assetName) as T;
        }

        public Object[] LoadAllAssets()
        {
            List<Object> all = new List<Object>();
            foreach (string assetName in this.files.Keys)
            {
                Object asset = this.LoadAsset(assetName);
                if (asset != null)
                {
                    all.Add(asset);
                }
            }
            return all.ToArray();
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            // The argument is ignored, and only the cache is dropped. Loaded objects stay usable,
            // and a later LoadAsset builds fresh ones. In Unity, an unloaded bundle loads nothing
            // more, and true destroys the loaded objects too.
            this.assets.Clear();
        }

        private static Object LoadPrefab(string path)
        {
            using (JsonDocument document = JsonDocument.Parse(File.ReadAllText(path)))
            {
                return Build(document.RootElement, null, Path.GetDirectoryName(path));
            }
        }

        /// <summary>Fills the component's asset fields named in its description with the files of that name in the folder.</summary>
        private static void SetAssets(Component component, JsonElement description, string folder)
        {
            foreach (JsonProperty member in description.EnumerateObject())
            {
                FieldInfo field = component.GetType().GetField(member.Name);
                if (field == null || !typeof(Object).IsAssignableFrom(field.FieldType) || member.Value.ValueKind != JsonValueKind.String)
                {
                    continue;
                }
                foreach (string file in Directory.GetFiles(folder, member.Value.GetString() + ".*"))
                {
                    if (loaders.TryGetValue(Path.GetExtension(file), out Func<string, Object> load))
                    {
                        Object asset = load(file);
                        asset.name = member.Value.GetString();
                        field.SetValue(component, asset);
                        break;
                    }
                }
            }
        }

        private static Vector3 ReadVector(JsonElement array)
        {
            float[] v = new float[3];
            int i = 0;
            foreach (JsonElement n in array.EnumerateArray())
            {
                if (i < 3)
                {
                    v[i++] = n.GetSingle();
                }
            }
            return new Vector3(v[0], v[1], v[2]);
        }

        private static GameObject Build(JsonElement element, Transform parent, string folder)
        {
            GameObject go = new GameObject(element.TryGetProperty("name", out JsonElement name) ? name.GetString() : "GameObject");
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            else
            {
                go.MakeAsset();
            }
            if (element.TryGetProperty("layer", out JsonElement layer))
            {
                go.layer = layer.ValueKind == JsonValueKind.Number ? layer.GetInt32() : LayerMask.NameToLayer(layer.GetString());
            }
            if (element.TryGetProperty("position", out JsonElement position))
            {
                go.transform.localPosition = ReadVector(position);
            }
            if (element.TryGetProperty("tag", out JsonElement tag))
            {
                go.tag = tag.GetString();
            }
            if (element.TryGetProperty("components", out JsonElement components))
            {
                foreach (JsonElement component in components.EnumerateArray())
                {
                    // A component is its type's name, or an object with its "type" and a box collider's "size" and "center".
                    string typeName = component.ValueKind == JsonValueKind.Object ? component.GetProperty("type").GetString() : component.GetString();
                    Type type = Type.GetType(typeName) ?? typeof(AssetBundle).Assembly.GetType(typeName);
                    if (type != null)
                    {
                        Component added = go.AddComponent(type);
                        if (added is BoxCollider box && component.ValueKind == JsonValueKind.Object)
                        {
                            box.size = component.TryGetProperty("size", out JsonElement size) ? ReadVector(size) : box.size;
                            box.center = component.TryGetProperty("center", out JsonElement center) ? ReadVector(center) : box.center;
                        }
                        else if (component.ValueKind == JsonValueKind.Object)
                        {
                            SetAssets(added, component, folder);
                        }
                    }
                }
            }
            if ((parent != null && parent.gameObject.blank) || (element.TryGetProperty("blank", out JsonElement blank) && blank.ValueKind == JsonValueKind.True))
            {
                go.blank = true;
            }
            if (element.TryGetProperty("children", out JsonElement children))
            {
                foreach (JsonElement child in children.EnumerateArray())
                {
                    Build(child, go.transform, folder);
                }
            }
            if (element.TryGetProperty("active", out JsonElement active) && active.ValueKind == JsonValueKind.False)
            {
                go.SetActive(false);
            }
            return go;
        }
    }
}
