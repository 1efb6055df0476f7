/*
 * Builds localized discount notice strings by formatting LanguageComponent entries with the given
 * arguments.
 */
using ETModel;

namespace ETHotfix
{
    public static class ScrollNoticeLanguageId
    {
        private static string GetString(string key, params object[] objs)
        {
            return LanguageComponent.Instance.GetString(key, objs);
        }

        public static string GetName(string name)
        {
            return GetString(name);
        }

        public static string GetDiscountGiftBagContent(string name,string price,string gold,string ratio)
        {
            return GetString("Discount_Notice",name,price,gold,ratio);
        }
        
        public static string GetPrice_ID(string price)
        {
            return GetString("Discount_Notice_ID",price);
        }
        
        public static string GetPrice_EN(long price)
        {
            // The price is divided by 100 and printed with up to two decimals, so 499 gives 4.99
            // and 500 gives 5.
            return GetString("Discount_Notice_EN",(price/100f).ToString("0.##"));
        }

    }
}
