/*
 * Defines the Language_HelpTab row, with CN, EN and ID text only and no Key or VN, and its
 * category for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class Language_HelpTabCategory : ACategory<Language_HelpTab>
    {
    }

    public class Language_HelpTab: IConfig
    {
        public long Id { get; set; }
		public string CN;
		public string EN;
		public string ID;
    }
}
