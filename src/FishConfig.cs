/*
 * The fish row under "Fish_Common", with int coin, rate, effect, depth and type settings, name
 * strings and a dieSound array. It adds isCanLock to the columns of FishBnConfig,
 * FishJurassicConfig and FishLwConfig.
 */
using ETModel;

namespace ETHotfix
{
	[GameConfig("Fish_Common")]
	public class FishConfigCategory : GameCategory<FishConfig>
	{
		
	}
	public class FishConfig: IGameConfig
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
		public int isCanLock;
		public int NeedFlip;
	}
}
