/*
 * Wraps Unity PlayerPrefs for typed values: the awake system publishes the component as Instance,
 * Save and Load prefix every key and pick XML or JSON text by type, and DeletKey removes a
 * prefixed key.
 */
using ETModel;
using System.IO;
using System.Xml.Serialization;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class PlayerPrefsComponentAwakeSystem : AwakeSystem<PlayerPrefsComponent>
    {
        public override void Awake(PlayerPrefsComponent self)
        {
            self.Awake();
        }
    }

    public class PlayerPrefsComponent : Component
    {
        private const string prefix = "Hotfix";

        public static PlayerPrefsComponent Instance;

        public void Awake()
        {
            Instance = this;
        }

        public void Save<T>(string key, T data)
        {
            key = this.GetKey(key);

            // Value types and types named String go through XmlSerializer and all others through
            // JsonHelper; Load picks the same branch, so a key must be read back with the type it
            // was saved as.
            if (typeof(T).IsValueType || typeof(T).Name.Equals("String"))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

                StringWriter textWriter = new StringWriter();
                xmlSerializer.Serialize(textWriter, data);
                PlayerPrefs.SetString(key, textWriter.ToString());
            }
            else
            {
                PlayerPrefs.SetString(key, JsonHelper.ToJson(data));
            }


            // Flushes PlayerPrefs to disk so the value is stored before the method returns.
            PlayerPrefs.Save();
        }

        public T Load<T>(string key, T defaultValue = default(T))
        {
            key = this.GetKey(key);
            if (PlayerPrefs.HasKey(key))
            {
                if (typeof(T).IsValueType || typeof(T).Name.Equals("String"))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));

                    StringReader textReader = new StringReader(PlayerPrefs.GetString(key));
                    return (T)xmlSerializer.Deserialize(textReader);
                }
                else
                {
                    return JsonHelper.FromJson<T>(PlayerPrefs.GetString(key));
                }
            }
            // A missing key returns defaultValue, which is default(T) when the caller passes none,
            // for example 0 for int or null for a class.
            return defaultValue;
        }

        public void DeletKey(string key)
        {
            key = this.GetKey(key);
            PlayerPrefs.DeleteKey(key);
        }

        private string GetKey(string key)
        {
            // All three public methods pass keys through here, so a key of "coins" is stored as
            // "Hotfix_coins".
            return "Hotfix_" + key;
        }
    }
}
