/// <summary>
/// Declares card kinds for the Zeus game, grouped as gems, symbols, then green, blue, purple and
/// red multipliers, together with the idle, play, show and lightning animation enums.
/// </summary>
public enum E_Zeus_CardType
{
	None,

	Card_Blue_Gem,
	Card_Green_Gem,
	Card_Yellow_Gem,
	Card_Purple_Gem,
	Card_Red_Gem,

	Card_Plate,
	Card_Ring,
	Card_Sand_Glass,
	Card_Crown,
	Card_Zeus,

	Card_Green_Multiple_X2,
	Card_Green_Multiple_X3,
	Card_Green_Multiple_X4,
	Card_Green_Multiple_X5,
	Card_Green_Multiple_X6,
	Card_Green_Multiple_X8,

	Card_Blue_Multiple_X10,
	Card_Blue_Multiple_X12,
	Card_Blue_Multiple_X15,
	Card_Blue_Multiple_X20,
	Card_Blue_Multiple_X25,

	Card_Purple_Multiple_X50,
	Card_Red_Multiple_X100,
	Card_Red_Multiple_X250,
	Card_Red_Multiple_X500,
}

public enum E_Zeus_Card_IdleAnimType
{
	None,

	H09_idle,
	H08_idle,
	H07_idle,
	H06_idle,
	H05_idle,
	H04_idle,
	H03_idle,
	H02_idle,
	H01_idle,
	S01_idle,
	M01_idle,
	M02_idle,
	M03_idle,
	M04_idle,

}

public enum E_Zeus_Card_PlayAnimType
{
	None,

	H09,
	H08,
	H07,
	H06,
	H05,
	H04,
	H03,
	H02,
	H01,
	gool_scatter_win,
	M01_2,
	M02_2,
	M03_2,
	M04_2,

}

public enum E_Zeus_Card_ShowAnimType
{
	None,

	/// <summary>
	/// Starting at 10 gives the landing value 10, the same number as gool_scatter_win and S01_idle.
	/// M01_1 to M04_1 then take 11–14, matching the M01 to M04 entries of the other animation
	/// enums.
	/// </summary>
	gool_scatter_landing = 10,
	M01_1,
	M02_1,
	M03_1,
	M04_1,
}

public enum E_Zeus_Lightning_AnimType
{
	None,

	/// <summary>
	/// E01 to E04 also take the values 11 to 14.
	/// </summary>
	E01 = 11,
	E02,
	E03,
	E04,
}
