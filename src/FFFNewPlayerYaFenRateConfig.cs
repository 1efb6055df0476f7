/*
 * A row type with rate and Unlocklv, keyed by a long Id, held by an empty category tagged
 * "Slots_FFF".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Slots_FFF")]
	public class FFFNewPlayerYaFenRateConfigCategory : GameCategory<FFFNewPlayerYaFenRateConfig>
	{
		
	}
	public class FFFNewPlayerYaFenRateConfig: IGameConfig
	{
		public long Id { get; set; }
		public int rate;
		public int Unlocklv;
	}
}
