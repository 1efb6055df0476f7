/*
 * A cannon row under "Fish_Common" with cannonScore, cannonId, cannonId_lw and UnlockLv, keyed by
 * a long Id.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishCannonNewPlayerRateInfoCategory : GameCategory<FishCannonNewPlayerRateInfo>
	{
		
	}
	public class FishCannonNewPlayerRateInfo: IGameConfig
	{
		public long Id { get; set; }
		public int cannonScore;
		public int cannonId;
		public int cannonId_lw;
		public int UnlockLv;
	}
}
