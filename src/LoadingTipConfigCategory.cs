/*
 * Defines the LoadingTipConfig row, CN, EN, ID and VN text with a SceneType string, and its empty
 * category tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class LoadingTipConfigCategory : ACategory<LoadingTipConfig>
    {
    }

    public class LoadingTipConfig: IConfig
    {
        public long Id { get; set; }
		public string CN;
		public string EN;
		public string ID;
		public string VN;
		public string SceneType;
    }
}
