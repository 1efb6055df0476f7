/*
 * Defines the Language_Model row of CN, EN, ID and VN text; unlike every other category here, it
 * is tagged for AppType.ClientM.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientM)]
    public class Language_ModelCategory : ACategory<Language_Model>
    {
    }

    public class Language_Model: IConfig
    {
        public long Id { get; set; }
		public string CN;
		public string EN;
		public string ID;
		public string VN;
    }
}
