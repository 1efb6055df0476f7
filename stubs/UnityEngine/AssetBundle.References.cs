// Stand-in for UnityEngine.AssetBundle (Unity engine), serialized references: a Unity asset keeps
// references to other assets (such as a reference collector's list), which the folder form of a
// bundle cannot hold. Here an asset refers by name to the assets beside it in its bundle folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public partial class AssetBundle
    {
        private static readonly ConditionalWeakTable<Object, string> folders = new ConditionalWeakTable<Object, string>();
        private static readonly Dictionary<string, AssetBundle> byFolder = new Dictionary<string, AssetBundle>();

        [ModuleInitializer]
        internal static void KeepPrefabFolders()
        {
            Func<string, Object> loadPrefab = loaders[".prefab"];
            loaders[".prefab"] = path =>
            {
                Object prefab = loadPrefab(path);
                folders.AddOrUpdate(prefab, Path.GetDirectoryName(path));
                return prefab;
            };
        }

        /// <summary>Not a Unity API: the asset named name in the bundle folder owner was loaded from, or null.</summary>
        public static Object LoadReferencedAsset(Object owner, string name)
        {
            if (!folders.TryGetValue(owner, out string folder))
            {
                return null;
            }
            if (!byFolder.TryGetValue(folder, out AssetBundle bundle))
            {
                bundle = LoadFromFile(folder);
                byFolder[folder] = bundle;
            }
            return bundle.LoadAsset(name);
        }
    }
}
