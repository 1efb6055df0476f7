/*
 * Has the same cannon columns as the new-player table, but with UnlockVipLv and BindLimit in place
 * of UnlockLv, under "Fish_Common".
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishCannonRateInfoCategory : GameCategory<FishCannonRateInfo>
	{
		
	}
	public class FishCannonRateInfo: IGameConfig
	{
		public long Id { get; set; }
		public int cannonScore;
		public int cannonId;
		public int cannonId_lw;
		public int UnlockVipLv;
		public int BindLimit;
	}
}
