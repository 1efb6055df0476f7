/*
 * Supplies the localized texts for the fishing and slots novice guides. Each property looks up a
 * fixed key through LanguageComponent on every read, so the text follows the current language.
 */
namespace ETHotfix
{
    public static class NoviceGuideLanguageId
    {
        /// <summary>
        /// This is the shared lookup; objs are the format arguments for the key's text.
        /// </summary>
        private static string GetString(string key, params object[] objs)
        {
            return LanguageComponent.Instance.GetString(key, objs);
        }

        //捕鱼
        public static string Fish_Fire => GetString("Novice_Fish_Fire");
        
        public static string Use_Lock => GetString("Novice_Fish_Use_Lock");
        
        public static string ChangeCannonRate =>GetString("Novice_Fish_ChangeRate");

        public static string UserLigntningLock => GetString("Novice_Fish_UserLigntningLock");

        public static string UserDoubleSkill => GetString("Novice_Fish_UserDoubleSkill");

        public static string UserRangSkill => GetString("Novice_Fish_UserRangeSkill");

        public static string Fish_Over => GetString("Novice_Fish_Guide_Over");
        
        //老虎机
        public static string Slots_Spin =>GetString("Novice_Slots_Spine");
        
        public static string Slots_Over => GetString("Novice_Slots_Guide_Over");

        /// <summary>
        /// Formats the unlock-rate text, passing rate as the only format argument.
        /// </summary>
        public static string YaFenRate(string rate){
            return GetString("Novice_Slots_UnLock_Rate", rate);
        }

    }
}
