/*
 * A row type with three int fields, keyed by a long Id, grouped by an empty category tagged
 * "Slots_DFDC".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Slots_DFDC")]
	public class DFDCYaFenRateConfigCategory : GameCategory<DFDCYaFenRateConfig>
	{
		
	}
	public class DFDCYaFenRateConfig: IGameConfig
	{
		public long Id { get; set; }
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;
	}
}
