// Stand-in for FairyGUI.UIPackage (FairyGUI UI library). The real packages are art; here a package
// is a plain JSON description (an asset named "<name>_fui" in its bundle) of its items: components
// with their type, controllers and their pages, transitions and their durations, and children by
// name and type (a child made from another component names it by url; a list names its default
// item; a text, a data string, a group, "touchable": false, "visible": false or a display gear (a
// controller and the pages it is shown on) where the package gives one, and a button's related controller
// (the page its click selects); a controller's "changePage" names the children's controllers that turn to
// its page with it. CreateObject builds blank objects of those types.
using System;
using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

namespace FairyGUI
{
    public enum PackageItemType
    {
        Image,
        MovieClip,
        Sound,
        Component,
        Atlas,
        Font,
        Misc,
        Unknown,
        Spine,
    }

    public class PackageItem
    {
        public UIPackage owner;
        public PackageItemType type;
        public string name;
        public string id;
        /// <summary>For a component: its description.</summary>
        internal JsonElement description;

        public string url => "ui://" + this.owner.name + "/" + this.name;
    }

    public class UIPackage
    {
        public delegate void CreateObjectCallback(GObject result);

        private static readonly Dictionary<string, UIPackage> packages = new Dictionary<string, UIPackage>();

        private readonly Dictionary<string, PackageItem> items = new Dictionary<string, PackageItem>();
        private JsonDocument document;

        public string name { get; private set; }

        /// <summary>
        /// In this stub a package's id is its name. In FairyGUI the package id is a separate
        /// identifier, so GetById and GetByName take different strings there.
        /// </summary>
        public string id => this.name;

        public AssetBundle assetBundle { get; private set; }

        /// <summary>Adds the package whose description ("…_fui") is in the bundle.</summary>
        public static UIPackage AddPackage(AssetBundle bundle)
        {
            foreach (string assetName in bundle.GetAllAssetNames())
            {
                if (assetName.EndsWith("_fui", StringComparison.OrdinalIgnoreCase))
                {
                    UIPackage package = AddPackage(((TextAsset)bundle.LoadAsset(assetName)).text);
                    package.assetBundle = bundle;
                    return package;
                }
            }
            throw new Exception($"FairyGUI: no package description in bundle {bundle.name}");
        }

        public static UIPackage AddPackage(AssetBundle desc, AssetBundle res)
        {
            // res is ignored and assetBundle ends up as desc. FairyGUI reads the description from
            // desc and the resources from res.
            return AddPackage(desc);
        }

        /// <summary>Adds a package from its description's text; a package of that name is kept once.</summary>
        public static UIPackage AddPackage(string descriptionText)
        {
            // The string here is the description's JSON text itself. FairyGUI's AddPackage(string)
            // takes an asset path and loads the description through Resources.
            UIPackage package = new UIPackage();
            package.document = JsonDocument.Parse(descriptionText);
            JsonElement root = package.document.RootElement;
            package.name = root.GetProperty("name").GetString();
            if (packages.TryGetValue(package.name, out UIPackage existing))
            {
                package.document.Dispose();
                return existing;
            }
            foreach (JsonElement element in root.GetProperty("items").EnumerateArray())
            {
                PackageItem item = new PackageItem
                {
                    owner = package,
                    name = element.GetProperty("name").GetString(),
                    type = Enum.Parse<PackageItemType>(Text(element, "type") ?? "Component", true),
                    description = element,
                };
                // Item ids are the item names in this stub, while FairyGUI items carry ids
                // separate from their names.
                item.id = item.name;
                package.items[item.name] = item;
            }
            packages.Add(package.name, package);
            return package;
        }

        public static void RemovePackage(string packageIdOrName)
        {
            // A name that is not loaded is silently ignored in this stub, unlike FairyGUI, which
            // throws for an unknown package id or name.
            if (packages.TryGetValue(packageIdOrName, out UIPackage package))
            {
                packages.Remove(packageIdOrName);
                package.document.Dispose();
            }
        }

        public static void RemoveAllPackages()
        {
            foreach (string packageName in new List<string>(packages.Keys))
            {
                RemovePackage(packageName);
            }
        }

        public static UIPackage GetByName(string name)
        {
            packages.TryGetValue(name, out UIPackage package);
            return package;
        }

        public static UIPackage GetById(string id)
        {
            return GetByName(id);
        }

        public static List<UIPackage> GetPackages()
        {
            return new List<UIPackage>(packages.Values);
        }

        public static string GetItemURL(string pkgName, string resName)
        {
            UIPackage package = GetByName(pkgName);
            return package != null && package.items.ContainsKey(resName) ? "ui://" + pkgName + "/" + resName : null;
        }

        /// <summary>The item a "ui://package/item" url names in a loaded package, or null.</summary>
        public static PackageItem GetItemByURL(string url)
        {
            if (url == null || !url.StartsWith("ui://"))
            {
                return null;
            }
            int slash = url.IndexOf('/', 5);
            if (slash < 0)
            {
                return null;
            }
            UIPackage package = GetByName(url.Substring(5, slash - 5));
            return package?.GetItem(url.Substring(slash + 1));
        }

        /// <summary>A new object of the item, or null (with a warning) when it is not in a loaded package.</summary>
        public static GObject CreateObject(string pkgName, string resName)
        {
            UIPackage package = GetByName(pkgName);
            if (package == null)
            {
                Debug.LogWarning($"FairyGUI: package not found - {pkgName}");
                return null;
            }
            return package.CreateObject(resName);
        }

        public static GObject CreateObjectFromURL(string url)
        {
            PackageItem item = GetItemByURL(url);
            if (item == null)
            {
                Debug.LogWarning($"FairyGUI: resource not found - {url}");
                return null;
            }
            return item.owner.CreateObject(item);
        }

        /// <summary>Creates the object and hands it over on the next frame, as a real load would.</summary>
        public static void CreateObjectAsync(string pkgName, string resName, CreateObjectCallback callback)
        {
            Timers.Add(new NextFrame(() => callback(CreateObject(pkgName, resName))));
        }

        public static void CreateObjectFromURL(string url, CreateObjectCallback callback)
        {
            Timers.Add(new NextFrame(() => callback(CreateObjectFromURL(url))));
        }

        public PackageItem GetItem(string itemName)
        {
            this.items.TryGetValue(itemName, out PackageItem item);
            return item;
        }

        public List<PackageItem> GetItems()
        {
            return new List<PackageItem>(this.items.Values);
        }

        public GObject CreateObject(string resName)
        {
            PackageItem item = this.GetItem(resName);
            if (item == null)
            {
                Debug.LogWarning($"FairyGUI: resource not found - {resName} in {this.name}");
                return null;
            }
            return this.CreateObject(item);
        }

        internal GObject CreateObject(PackageItem item)
        {
            GObject obj;
            switch (item.type)
            {
                case PackageItemType.Component:
                    obj = Build(item.description, Text(item.description, "extension"));
                    break;
                case PackageItemType.MovieClip:
                    obj = new GMovieClip();
                    break;
                case PackageItemType.Spine:
                    obj = new GLoader3D { url = item.url };
                    break;
                default:
                    obj = new GImage();
                    break;
            }
            obj.resourceURL = item.url;
            return obj;
        }

        /// <summary>Builds an object of the type from a component or child description.</summary>
        private static GObject Build(JsonElement element, string typeName)
        {
            GObject obj = New(typeName);
            if (element.TryGetProperty("width", out JsonElement w) && element.TryGetProperty("height", out JsonElement h))
            {
                obj.SetSize(w.GetSingle(), h.GetSingle());
            }
            if (obj is GButton button && Text(element, "mode") is string mode)
            {
                button.mode = Enum.Parse<ButtonMode>(mode);
            }
            if (obj is GList list)
            {
                list.defaultItem = Text(element, "defaultItem");
            }
            if (obj is GTextField field && Text(element, "autoSize") is string autoSize)
            {
                field.autoSize = Enum.Parse<AutoSizeType>(autoSize);
            }
            if (Text(element, "text") is string text)
            {
                obj.text = text;
            }
            if (!(obj is GComponent com))
            {
                return obj;
            }
            if (element.TryGetProperty("controllers", out JsonElement controllers))
            {
                foreach (JsonElement c in controllers.EnumerateArray())
                {
                    List<string> pages = new List<string>();
                    foreach (JsonElement page in c.GetProperty("pages").EnumerateArray())
                    {
                        pages.Add(page.GetString());
                    }
                    com.AddController(new Controller(c.GetProperty("name").GetString(), pages));
                }
            }
            if (element.TryGetProperty("transitions", out JsonElement transitions))
            {
                foreach (JsonElement t in transitions.EnumerateArray())
                {
                    com.transitions.Add(new Transition(t.GetProperty("name").GetString(), t.GetProperty("duration").GetSingle()) { owner = com });
                }
            }
            if (element.TryGetProperty("children", out JsonElement children))
            {
                Dictionary<GObject, string> groups = new Dictionary<GObject, string>();
                foreach (JsonElement c in children.EnumerateArray())
                {
                    GObject child = null;
                    string src = Text(c, "src");
                    PackageItem srcItem = GetItemByURL(src);
                    if (srcItem != null)
                    {
                        child = srcItem.owner.CreateObject(srcItem);
                    }
                    else if (src != null)
                    {
                        Debug.LogWarning($"FairyGUI: resource not found - {src}");
                    }
                    child = child ?? Build(c, Text(c, "type"));
                    child.name = c.GetProperty("name").GetString();
                    if (Text(c, "data") is string data)
                    {
                        child.data = data;
                    }
                    if (c.TryGetProperty("touchable", out JsonElement touchable))
                    {
                        child.touchable = touchable.GetBoolean();
                    }
                    if (c.TryGetProperty("visible", out JsonElement visible))
                    {
                        child.visible = visible.GetBoolean();
                    }
                    if (Text(c, "group") is string group)
                    {
                        groups.Add(child, group);
                    }
                    if (c.TryGetProperty("gear", out JsonElement gear))
                    {
                        List<int> shownOn = new List<int>();
                        foreach (JsonElement page in gear.GetProperty("pages").EnumerateArray())
                        {
                            shownOn.Add(page.GetInt32());
                        }
                        com.GetController(gear.GetProperty("controller").GetString()).AddDisplayGear(child, shownOn.ToArray());
                    }
                    if (c.TryGetProperty("related", out JsonElement related) && child is GButton relatedButton)
                    {
                        relatedButton.relatedController = com.GetController(related.GetProperty("controller").GetString());
                        relatedButton.relatedPage = related.GetProperty("page").GetInt32();
                    }
                    com.AddChild(child);
                }
                foreach (KeyValuePair<GObject, string> pair in groups)
                {
                    pair.Key.group = com.GetChild(pair.Value) as GGroup;
                }
            }
            if (element.TryGetProperty("relations", out JsonElement relations))
            {
                foreach (JsonElement r in relations.EnumerateArray())
                {
                    com.AddRelation(com.GetChild(r.GetProperty("target").GetString()), Enum.Parse<RelationType>(r.GetProperty("type").GetString()));
                }
            }
            for (int i = 0; controllers.ValueKind == JsonValueKind.Array && i < controllers.GetArrayLength(); i++)
            {
                if (controllers[i].TryGetProperty("changePage", out JsonElement followers))
                {
                    foreach (JsonElement follower in followers.EnumerateArray())
                    {
                        GComponent child = com.GetChild(follower.GetProperty("object").GetString()).asCom;
                        com.GetController(controllers[i].GetProperty("name").GetString()).AddFollower(child.GetController(follower.GetProperty("controller").GetString()));
                    }
                }
            }
            return obj;
        }

        private static GObject New(string typeName)
        {
            switch (typeName)
            {
                case "GButton": return new GButton();
                case "GLabel": return new GLabel();
                case "GProgressBar": return new GProgressBar();
                case "GList": return new GList();
                case "GTextField": return new GTextField();
                case "GRichTextField": return new GRichTextField();
                case "GTextInput": return new GTextInput();
                case "GImage": return new GImage();
                case "GGraph": return new GGraph();
                case "GGroup": return new GGroup();
                case "GLoader": return new GLoader();
                case "GLoader3D": return new GLoader3D();
                case "GMovieClip": return new GMovieClip();
                case "GComponent":
                case null:
                    return new GComponent();
                default:
                    throw new Exception($"FairyGUI: unknown object type {typeName}");
            }
        }

        private static string Text(JsonElement element, string property)
        {
            return element.TryGetProperty(property, out JsonElement value) ? value.GetString() : null;
        }

        /// <summary>Runs an action on the next frame.</summary>
        private class NextFrame : ITicker
        {
            private readonly Action action;

            public NextFrame(Action action)
            {
                this.action = action;
            }

            public bool Tick(float deltaTime, float unscaledDeltaTime)
            {
                this.action();
                return false;
            }
        }
    }
}
