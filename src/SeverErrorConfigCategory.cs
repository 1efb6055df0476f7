/*
 * Defines the SeverErrorConfig row, a LanuageId string and an int IsHavaParam, and its category
 * for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class SeverErrorConfigCategory : ACategory<SeverErrorConfig>
    {
    }

    public class SeverErrorConfig: IConfig
    {
        public long Id { get; set; }
		public string LanuageId;
		public int IsHavaParam;
    }
}
