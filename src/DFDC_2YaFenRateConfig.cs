/*
 * Has the same columns as the new-player table under the same "Slots_DFDC_2" tag, but with
 * UnlockVipLv and BindLimit in place of UnlockLv.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Slots_DFDC_2")]
	public class DFDC_2YaFenRateConfigCategory : GameCategory<DFDC_2YaFenRateConfig>
	{
		
	}
	public class DFDC_2YaFenRateConfig: IGameConfig
	{
		public long Id { get; set; }
		public int symbol;
		public int rate;
		public int UnlockVipLv;
		public long yafen;
		public int BindLimit;
	}
}
