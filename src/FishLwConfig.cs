/*
 * A fish row under "Fish_LW" with the same 16 fields as FishBnConfig: int coin, rate, effect and
 * type settings, name strings and a dieSound array, without isCanLock.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_LW")]
	public class FishLwConfigCategory : GameCategory<FishLwConfig>
	{
		
	}
	public class FishLwConfig: IGameConfig
	{
		public long Id { get; set; }
		public int coinType;
		public int coinNum;
		public int rate;
		public string[] dieSound;
		public int coinShowType;
		public int dieBoomEffect;
		public int shakeCameraType;
		public int depth;
		public int fishArrayType;
		public int compose;
		public int effectType;
		public string classType;
		public int fishType;
		public string name;
		public string anim_name;
		public int NeedFlip;
	}
}
