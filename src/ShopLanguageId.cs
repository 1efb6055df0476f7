/*
 * Builds localized shop price strings through LanguageComponent, formatting the price before it is
 * inserted into the text for the key.
 */
namespace ETHotfix
{
    public static class ShopLanguageId
    {
        
        public static string Price(string price)
        {
            return GetString("Shop_Price", price);
        }
        
        public static string Price_EN(long price)
        {
            // The price is in hundredths and shown with at most two decimals: 1999 gives "19.99"
            // and 500 gives "5".
            return GetString("Shop_Price_EN", (price/100f).ToString("0.##"));
        }



        #region 帮助方法
        private static string GetString(string key, params object[] objs)
        {
            LanguageComponent languageComponent = LanguageComponent.Instance;
            return languageComponent.GetString(key, objs);
        }
        #endregion
        
    }
}
