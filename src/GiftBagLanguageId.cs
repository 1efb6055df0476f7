/*
 * Localized strings for the discount gift bag, read by key from LanguageComponent.
 */
using UnityEngine;
using ETModel;
using ETHotfix;

namespace ETHotfix
{
    public static class GiftBagLanguageId
    {
        static string GetString(string key, params object[] objs)
        {
            return LanguageComponent.Instance.GetString(key, objs);
        }
        public static string Discount_Tip
        {
            get { return GetString("Discount_Tip"); }
        }

        /// <summary>
        /// Passes num, then total, as format arguments.
        /// </summary>
        public static string GetDiscount_Times(int num, int total)
        {
            return GetString("Discount_Times", num, total);
        }
    }
}
