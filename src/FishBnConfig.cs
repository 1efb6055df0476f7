/*
 * A fish row under "Fish_BNCF", with int coin, rate, effect, depth and type settings, name strings
 * and a dieSound string array. It has the same fields as FishConfig except isCanLock.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_BNCF")]
	public class FishBnConfigCategory : GameCategory<FishBnConfig>
	{
		
	}
	public class FishBnConfig: IGameConfig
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
