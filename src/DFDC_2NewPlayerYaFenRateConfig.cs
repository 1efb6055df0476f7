/*
 * A row type keyed by a long Id, holding symbol, rate, UnlockLv and a long yafen, in an empty
 * "Slots_DFDC_2" category.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Slots_DFDC_2")]
	public class DFDC_2NewPlayerYaFenRateConfigCategory : GameCategory<DFDC_2NewPlayerYaFenRateConfig>
	{
		
	}
	public class DFDC_2NewPlayerYaFenRateConfig: IGameConfig
	{
		public long Id { get; set; }
		public int symbol;
		public int rate;
		public int UnlockLv;
		public long yafen;
	}
}
