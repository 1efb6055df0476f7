/*
 * Defines the Language row, a Key with CN, EN, ID and VN text columns, and its empty category
 * tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class LanguageCategory : ACategory<Language>
    {
    }

    public class Language: IConfig
    {
        public long Id { get; set; }
		public string Key;
		public string CN;
		public string EN;
		public string ID;
		public string VN;
    }
}
