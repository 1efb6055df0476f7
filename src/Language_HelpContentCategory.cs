/*
 * Uses the same Key and CN, EN, ID and VN text columns as Language, in a separate
 * Language_HelpContent row type and category for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class Language_HelpContentCategory : ACategory<Language_HelpContent>
    {
    }

    public class Language_HelpContent: IConfig
    {
        public long Id { get; set; }
		public string Key;
		public string CN;
		public string EN;
		public string ID;
		public string VN;
    }
}
