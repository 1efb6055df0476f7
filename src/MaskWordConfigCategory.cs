/*
 * Defines the MaskWordConfig row, a single string value, and its category for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class MaskWordConfigCategory : ACategory<MaskWordConfig>
    {
    }

    public class MaskWordConfig: IConfig
    {
        public long Id { get; set; }
		public string value;
    }
}
