/*
 * Config row and category classes for several games. Each row type implements IGameConfig with a
 * long Id. Each empty category class inherits GameCategory of its row type and names its config
 * group through the GameConfig attribute. Several groups are shared by two categories, which
 * differ only in their row type.
 */
namespace ETHotfix
{
	/// <summary>
	/// Fish row with sound names as a string array and type, effect and depth values as ints. No
	/// category class for this row appears here.
	/// </summary>
	public class FishSssConfig : IGameConfig
	{
		/// <summary>
		/// coinType, coinNum and coinShowType are int fields, read as stored in the config.
		/// </summary>
		public int coinType;
		public int coinNum;
		public int rate;
		/// <summary>
		/// dieSound holds several entries because it is a string array.
		/// </summary>
		public string[] dieSound;
		public int coinShowType;
		public int dieBoomEffect;
		public int shakeCameraType;
		public int depth;
		public int fishArrayType;
		public int compose;
		public int effectType;
		/// <summary>
		/// classType is kept as a string, unlike the other int type fields.
		/// </summary>
		public string classType;
		public int fishType;
		public string name;
		public string anim_name;
		/// <summary>
		/// NeedFlip is an int field, not a bool.
		/// </summary>
		public int NeedFlip;

	    public long Id { get; set; }
    }

	/// <summary>
	/// Shares the Fish_SSS group with FishSssPathConfigCategory.
	/// </summary>
	[ETModel.GameConfig("Fish_SSS")]
	public class FishSssLockConfigCategory : GameCategory<FishSssLockConfig>
	{
	}

	/// <summary>
	/// Fish row keyed by Id, giving an icon string, a FishId and an ArrType.
	/// </summary>
	public class FishSssLockConfig : IGameConfig
	{
		public string Icon;
		public int FishId;
		public int ArrType;
		public string name;

	    public long Id { get; set; }
    }

	/// <summary>
	/// Second category in the Fish_SSS group, holding path rows.
	/// </summary>
	[ETModel.GameConfig("Fish_SSS")]
	public class FishSssPathConfigCategory : GameCategory<FishSssPathConfig>
	{
	}

	/// <summary>
	/// Path row: path is a string, speed is an int and duration is a float.
	/// </summary>
	public class FishSssPathConfig : IGameConfig
	{
		public string path;
		public int speed;
		public float duration;
		public int directionType;

	    public long Id { get; set; }
    }

	/// <summary>
	/// The rate rows for Gatot, PigBank, StarLightPrincess, SweetBonanza, WL and Zeus use the same
	/// three int fields: rate, UnlockVipLv and BindLimit.
	/// </summary>
	[ETModel.GameConfig("Slots_Gatot")]
	public class GatotYaFenRateConfigCategory : GameCategory<GatotYaFenRateConfig>
	{
	}

	public class GatotYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_Mahjong")]
	public class MahjongYaFenRateConfigCategory : GameCategory<MahjongYaFenRateConfig>
	{
	}

	/// <summary>
	/// Shares the Slots_Mahjong group with SlotsMahjongCardRateConfigCategory.
	/// </summary>
	public class MahjongYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;

	    public long Id { get; set; }
    }

	/// <summary>
	/// Shares the MMJL group with MmjlYaFenRateConfigCategory.
	/// </summary>
	[ETModel.GameConfig("MMJL")]
	public class MmjlYaFenLimitConfigCategory : GameCategory<MmjlYaFenLimitConfig>
	{
	}

	/// <summary>
	/// The Limit_12, Limit_3, Limit_4 and Limit_2 fields are long values, so they can hold numbers
	/// beyond the int range.
	/// </summary>
	public class MmjlYaFenLimitConfig : IGameConfig
	{
		public long Limit_12;
		public long Limit_3;
		public long Limit_4;
		public long Limit_2;
		/// <summary>
		/// NextUnlockVipLv is stored next to the limits in the same row.
		/// </summary>
		public int NextUnlockVipLv;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("MMJL")]
	public class MmjlYaFenRateConfigCategory : GameCategory<MmjlYaFenRateConfig>
	{
	}

	public class MmjlYaFenRateConfig : IGameConfig
	{
		/// <summary>
		/// rate is a string here, not the int used by the other rate rows.
		/// </summary>
		public string rate;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Card_PAMAN")]
	public class PAMAN_YaFenRateConfigCategory : GameCategory<PAMAN_YaFenRateConfig>
	{
	}

	/// <summary>
	/// PAMAN, PANDA and WL_2 rate rows have rate and UnlockVipLv but no BindLimit.
	/// </summary>
	public class PAMAN_YaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_PANDA")]
	public class PANDAYaFenRateConfigCategory : GameCategory<PANDAYaFenRateConfig>
	{
	}

	public class PANDAYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_PigBank")]
	public class PigBankBonusConfigCategory : GameCategory<PigBankBonusConfig>
	{
	}

	/// <summary>
	/// Both fields are string arrays, read as stored in the Slots_PigBank group.
	/// </summary>
	public class PigBankBonusConfig : IGameConfig
	{
		public string[] IndexArray;
		public string[] PosAarray;

	    public long Id { get; set; }
    }

	/// <summary>
	/// Shares the Slots_PigBank group with PigBankBonusConfigCategory.
	/// </summary>
	[ETModel.GameConfig("Slots_PigBank")]
	public class PigBankYaFenRateConfigCategory : GameCategory<PigBankYaFenRateConfig>
	{
	}

	public class PigBankYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_Common")]
	public class SlotsCardRateConfigCategory : GameCategory<SlotsCardRateConfig>
	{
	}

	/// <summary>
	/// Card rate row with three int rates, rate_1 to rate_3. SlotsMahjongCardRateConfig has the
	/// same shape in the Slots_Mahjong group.
	/// </summary>
	public class SlotsCardRateConfig : IGameConfig
	{
		public int rate_1;
		public int rate_2;
		public int rate_3;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_Mahjong")]
	public class SlotsMahjongCardRateConfigCategory : GameCategory<SlotsMahjongCardRateConfig>
	{
	}

	public class SlotsMahjongCardRateConfig : IGameConfig
	{
		public int rate_1;
		public int rate_2;
		public int rate_3;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_StarLightPrincess")]
	public class StarLightPrincessYaFenRateConfigCategory : GameCategory<StarLightPrincessYaFenRateConfig>
	{
	}

	public class StarLightPrincessYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;

	    public long Id { get; set; }
    }


	[ETModel.GameConfig("Slots_SweetBonanza")]
	public class SweetBonanzaYaFenRateConfigCategory : GameCategory<SweetBonanzaYaFenRateConfig>
	{
	}

	public class SweetBonanzaYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_WL")]
	public class WLNewPlayerYaFenRateConfigCategory : GameCategory<WLNewPlayerYaFenRateConfig>
	{
	}

	/// <summary>
	/// The new-player rate row uses Unlocklv, spelled differently from UnlockLv in
	/// ZeusNewPlayerYaFenRateConfig, so each field has to be read by its own name.
	/// </summary>
	public class WLNewPlayerYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int Unlocklv;

	    public long Id { get; set; }
    }

	/// <summary>
	/// Shares the Slots_WL group with WLNewPlayerYaFenRateConfigCategory.
	/// </summary>
	[ETModel.GameConfig("Slots_WL")]
	public class WLYaFenRateConfigCategory : GameCategory<WLYaFenRateConfig>
	{
	}

	public class WLYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_WL_2")]
	public class WL_2YaFenRateConfigCategory : GameCategory<WL_2YaFenRateConfig>
	{
	}

	public class WL_2YaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;

	    public long Id { get; set; }
    }

	[ETModel.GameConfig("Slots_Zeus")]
	public class ZeusNewPlayerYaFenRateConfigCategory : GameCategory<ZeusNewPlayerYaFenRateConfig>
	{
	}

	public class ZeusNewPlayerYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockLv;

	    public long Id { get; set; }
    }

	/// <summary>
	/// Shares the Slots_Zeus group with ZeusNewPlayerYaFenRateConfigCategory.
	/// </summary>
	[ETModel.GameConfig("Slots_Zeus")]
	public class ZeusYaFenRateConfigCategory : GameCategory<ZeusYaFenRateConfig>
	{
	}

	public class ZeusYaFenRateConfig : IGameConfig
	{
		public int rate;
		public int UnlockVipLv;
		public int BindLimit;

	    public long Id { get; set; }
    }
}
