/*
 * A fish row under "Fish_Jurassic" with the same 16 fields as FishBnConfig, which is FishConfig's
 * set without isCanLock, including int coin, effect and type settings and a dieSound string array.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Jurassic")]
	public class FishJurassicConfigCategory : GameCategory<FishJurassicConfig>
	{
		
	}
	public class FishJurassicConfig: IGameConfig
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
