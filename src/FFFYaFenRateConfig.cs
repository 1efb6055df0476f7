/*
 * A row type with rate, UnlockVipLv and BindLimit, keyed by a long Id, in an empty category tagged
 * "Slots_FFF".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Slots_FFF")]
	public class FFFYaFenRateConfigCategory : GameCategory<FFFYaFenRateConfig>
	{
		
	}
	public class FFFYaFenRateConfig: IGameConfig
	{
		public long Id { get; set; }
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;
	}
}
