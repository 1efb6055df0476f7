/*
 * Defines the PackageNoCompressionConfig row, which holds one Name string, and its empty category
 * class tagged for AppType.ClientH.
 */
using ETModel;

namespace ETHotfix
{
    [Config((int)AppType.ClientH)]
    public class PackageNoCompressionConfigCategory : ACategory<PackageNoCompressionConfig>
    {
    }

    public class PackageNoCompressionConfig: IConfig
    {
        public long Id { get; set; }
		public string Name;
    }
}
