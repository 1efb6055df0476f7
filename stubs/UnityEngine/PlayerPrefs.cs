// Stand-in for UnityEngine.PlayerPrefs (Unity engine): string preferences kept in a JSON file in
// Application.persistentDataPath, read on first use and written by Save (and on quit, as Unity does).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static partial class PlayerPrefs
    {
        private static Dictionary<string, string> values;
        private static bool saveOnExit;

        private static string FilePath => Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");

        private static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = File.Exists(FilePath)
                            ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(FilePath))
                            : new Dictionary<string, string>();
                    if (!saveOnExit)
                    {
                        saveOnExit = true;
                        System.AppDomain.CurrentDomain.ProcessExit += (sender, e) => Save();
                    }
                }
                return values;
            }
        }

        /// <summary>Forgets what is in memory, so the next call reads the file again, as a new run would.</summary>
        internal static void Reload()
        {
            values = null;
        }

        public static string GetString(string key)
        {
            return GetString(key, "");
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            Values[key] = value;
        }

        public static bool HasKey(string key)
        {
            return Values.ContainsKey(key);
        }

        public static void DeleteKey(string key)
        {
            Values.Remove(key);
        }

        public static void Save()
        {
            if (values != null)
            {
                File.WriteAllText(FilePath, JsonSerializer.Serialize(values));
            }
        }
    }
}
