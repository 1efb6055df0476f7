/*
 * Defines the HelpConfig row, with two int arrays of language ids, and its empty category tagged
 * for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class HelpConfigCategory : ACategory<HelpConfig>
    {
    }

    public class HelpConfig: IConfig
    {
        public long Id { get; set; }
		public int[] LanguageIds;
		public int[] AuditLanguageIds;
    }
}
