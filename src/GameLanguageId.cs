/*
 * Wraps LanguageComponent lookups as named static properties for fishing-game and slots tip texts.
 * Each getter passes a fixed key to GetString on every read, and nothing is cached.
 */
using UnityEngine;

namespace ETHotfix
{
    public static class GameLanguageId
    {
        /// <summary>
        /// Passes optional format arguments through; every property here calls it with a key only.
        /// </summary>
        private static string GetString(string key, params object[] objs)
        {
            return LanguageComponent.Instance.GetString(key, objs);
        }

        public static string ChoseLockBrid
        {
            get
            {
                return GetString("FishGame_ChoseLockBrid");
            }
        }

        public static string GoldNoEnough
        {
            get
            {
                return GetString("FishGame_GoldNoEnough");
            }
        }
        
        public static string Slots_Tip1
        {
            get
            {
                return GetString("SlotsTip_1");
            }
        }
        
        public static string Slots_Tip2
        {
            get
            {
                return GetString("SlotsTip_2");
            }
        }
        
        public static string Slots_Tip3
        {
            get
            {
                return GetString("SlotsTip_3");
            }
        }
        
        public static string Slots_Tip4
        {
            get
            {
                return GetString("SlotsTip_4");
            }
        }
        
        public static string Slots_Tip5
        {
            get
            {
                return GetString("SlotsTip_5");
            }
        }
        
        public static string Slots_Tip6
        {
            get
            {
                return GetString("SlotsTip_6");
            }
        }
    }
}
