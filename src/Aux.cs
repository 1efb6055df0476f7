/*
 * Shared constants for the hotfix layer: enums for login SDK kinds, novice slots steps and reward
 * sources, and static classes of string ids for reconnection states, loaders, mutex locks, saved
 * keys, pay SDKs and red dots. Nothing here holds state or runs code, and other code refers to
 * these values by name. Because the string fields are const, the compiler copies each value into
 * every caller, so a changed value reaches a caller only when that caller is rebuilt.
 */
namespace ETHotfix
{
	/// <summary>
	/// Every member has an explicit number, so reordering members keeps the numbers fixed. NULL (0)
	/// is also what an unset field of this type holds.
	/// </summary>
	public enum LoginSdkType
	{
		NULL = 0,
		Account = 1,
		Apple = 2,
		Google = 3,
		GUEST = 4,
		MOBILE = 5,
		FACEBOOK = 6,
		IDLOGIN = 7,
	}

	public static class ReconnectionId
	{
		public const string Normal = "Normal";
		public const string Wait = "Wait";
		public const string Reconnect = "Reconnect";
		public const string Fail = "Fail";
	}

	/// <summary>
	/// Every value equals its member name. None and Init stand apart from the per-game ids, which
	/// all end in _Game.
	/// </summary>
	public static class LoaderId
	{
		public const string None = "None";
		public const string Init = "Init";
		public const string MMJL_Game = "MMJL_Game";
		public const string Fish_SSS_Game = "Fish_SSS_Game";
		public const string Fish_BNCF_Game = "Fish_BNCF_Game";
		public const string Slots_DFDC_Game = "Slots_DFDC_Game";
		public const string Slots_FFF_Game = "Slots_FFF_Game";
		public const string Slots_WL_Game = "Slots_WL_Game";
		public const string Slots_DFDC_2_Game = "Slots_DFDC_2_Game";
		public const string Card_PAMAN_Game = "Card_PAMAN_Game";
		public const string Slots_WL_2_Game = "Slots_WL_2_Game";
		public const string Slots_PANDA_Game = "Slots_PANDA_Game";
		public const string Fish_LW_Game = "Fish_LW_Game";
		public const string Slots_PigBank_Game = "Slots_PigBank_Game";
		public const string Fish_Jurassic_Game = "Fish_Jurassic_Game";
		public const string Fish_Hw_Game = "Fish_Hw_Game";
		public const string Slots_Zeus_Game = "Slots_Zeus_Game";
		public const string Slots_StarLightPrincess_Game = "Slots_StarLightPrincess_Game";
		public const string Slots_SweetBonanza_Game = "Slots_SweetBonanza_Game";
		public const string Slots_Gatot_Game = "Slots_Gatot_Game";
		public const string Slots_Mahjong_Game = "Slots_Mahjong_Game";
	}

	public static class MutexLockId
	{
		public const string EnterGameEntity = "EnterGameEntity";
		public const string EnterTable = "EnterTable";
		public const string ChangeRoomType = "ChangeRoomRate";
		public const string Slots_Spin = "Slots_Spin";
	}

	/// <summary>
	/// Keys are grouped by blank lines: settings and login data, per-game AI info, chat, voice and
	/// popups, entries ending in _ToDay or _Today, then novice guide data. Spelling and case of
	/// each value are kept exactly as written, because string equality in C# is case-sensitive.
	/// </summary>
	public static class PlayerPrefsSaveKey
	{
		public const string MusicVolume = "MusicVolume";
		public const string SoundVolume = "SoundVolume";
		public const string MusicMute = "MusicMute";
		public const string SoundMute = "SoundMute";
		public const string LoginSaveInfo = "LoginSaveInfo";
		public const string GuestId = "GuestId";
		public const string FirstLogin = "FirstLogin";
		public const string Language = "Language";
		public const string PlayerAccountAndPwdList = "PlayerAccountAndPwdList";
		public const string PlayerIDAndPwdList = "PlayerIDAndPwdList";

		public const string PAMAN_AI_Info = "PAMAN_AI_Info";
		public const string DFDC_2AI_Info = "DFDC_2AI_Info";
		public const string Fish_Bncf_AI_Info = "Fish_Bncf_AI_Info";
		public const string Fish_Sss_AI_Info = "Fish_Sss_AI_Info";
		public const string Fish_Lw_AI_Info = "Fish_Lw_AI_Info";
		public const string DFDC_AI_Info = "DFDC_AI_Info";
		public const string FFF_AI_Info = "FFF_AI_Info";
		public const string WL_AI_Info = "WL_AI_Info";
		public const string WL_2AI_Info = "WL_2AI_Info";

		public const string AllPrivateChatPlayer = "AllPrivateChatPlayer";
		public const string PrivateChatPlayer = "PrivateChatPlayer";
		public const string FriendChatPlayer = "FriendChatPlayer";
		public const string BoolOpenChatBubble = "BoolOpenChatBubble";

		public const string Mmjl_Voice_Info = "Mmjl_Voice_Info";
		public const string GoodEvaluateInfo = "GoodEvaluateInfo";
		public const string UpdateNoticePopup = "UpdateNoticePopup";

		public const string IsHaveShowGiveGift = "IsHaveShowGiveGift";
		public const string Treasure_Dialog = "Treasure_Dialog";
		public const string LwGame_LockTip = "LwGame_LockTip";

		public const string FirstGiftBag_ToDay = "FirstGiftBag_ToDay";//每日首冲礼包
		public const string LimitTimeGiftBag_ToDay = "FirstGiftBag_ToDay";//限时礼包
		public const string DiscountGiftBag_ToDay = "DiscountGiftBag_ToDay";//超值优惠礼包
		public const string GoldenDragon_ToDay = "GoldenDragon_ToDay";
		public const string BindFaceBook_ToDay = "BindFaceBook_ToDay";
		public const string MonthlyCard_Today = "MonthlyCard_Today"; //月卡体验，今日是否已展示
		public const string MonthlyCardMiniFunc_Today = "MonthlyCardMiniFunc_Today"; //拥有月卡是否今日已展示功能提示
		public const string MonthlyCardDayGet_Today = "MonthlyCardDayGet_Today"; //月卡领取
		public const string Christmas_Today = "Christmas_Today"; //圣诞活动界面
		public const string BossRoom_ToDay = "BossRoom_ToDay";//Boss房间
		public const string BossRoom_Tip = "BossRoom_Tip";

		public const string Fish_NoviceGuide_Infos = "Fish_NoviceGuide_Infos";
		public const string Slots_NoviceGuide_Infos = "Slots_NoviceGuide_Infos";
		public const string FirstLiginNovice = "FirstLiginNovice";//首次点金开始新手引导
		public const string VipDrop_Tip_Today = "VipDrop_Tip_Today";
	}

	public enum Novice_Slots_State
	{
		/// <summary>
		/// None is -1, so the members that follow without a value count on from it: Slots_Spine is
		/// 0, Slots_Spine_Over 1, Slots_SpeedUp 2 and Slots_SpeedUp_Over 3.
		/// </summary>
		None = -1,
		Slots_Spine,
		Slots_Spine_Over,
		Slots_SpeedUp,
		Slots_SpeedUp_Over,
		/// <summary>
		/// The explicit 4 equals the value the compiler would assign after Slots_SpeedUp_Over (3),
		/// so it leaves no gap and no duplicate.
		/// </summary>
		Slots_Novice_Over = 4
	}

	/// <summary>
	/// Google and Apple also appear in LoginSdkType, but there they are enum members and here they
	/// are strings. The two types do not convert into each other implicitly.
	/// </summary>
	public static class PaySdkId
	{
		public const string Google = "Google";
		public const string Apple = "Apple";
		public const string Codapay = "Codapay";
	}

	/// <summary>
	/// The int values fall into bands: 0 to 28 plus 100, 20001 to 20003, the Table range from
	/// 100000 to 1000000, and Push at 10000000.
	/// </summary>
	public enum RewardSourceType {  //奖励类型 表格 config_item_origin_table
		RewardNone = 0,//默认未知类型
		NewPlayer = 1,
		Order = 2,
		Jjj = 3,
		ZhuanPan = 4,
		SongLiSend = 5,
		SongLiReceived = 6,
		SongLiCancel = 7,
		OrderZhuangPan = 8,
		PhoneBinding = 9,
		Mail = 10,
		MailRank = 11,
		FacebookBinding = 12, //Facebook绑定
		VipReturn = 13, //VIP返奖
		RedPacket = 14, //红包奖励
		Cdk = 15,//Cdk
		Task = 16, //任务
		SignIn = 17, //签到
		PiggyBank = 18, //存钱罐
		OnlineRewards = 19, //在线宝箱
		MinimumFund = 20, //末日基金
		MonthlyDaily = 21, //月卡每日领取
		DailyFreeGold = 22, //每日免费金币
		ChristmasSignIn = 23, //圣诞节签到
		ChristmasExchange = 24, //圣诞兑换
		CollectKeysActivity = 25, //集罗马字奖励
		VipGiftBag = 26, //vip礼包
		BindingId = 27, //绑定账号
		GoodReview = 28, //好评奖励
		/// <summary>
		/// ShowInQueue (100) sits outside the contiguous run from 1 to 28, so the next sequential
		/// value after GoodReview would be 29.
		/// </summary>
		ShowInQueue = 100, //先显示在排队界面

		/// <summary>
		/// Lv, Vip and GoldenDragonActivity (20001 to 20003) lie below TableBegin, so a range check
		/// on the Table band excludes them.
		/// </summary>
		Lv = 20001, // 等级返奖
		Vip = 20002, //Vip奖励
		GoldenDragonActivity = 20003, 


		/// <summary>
		/// Every Table* member lies strictly between TableBegin (100000) and TableEnd (1000000).
		/// Comparing a value against these two bounds therefore tells whether it is one of the
		/// table sources.
		/// </summary>
		TableBegin = 100000,
		/// <summary>
		/// Each game's members share one block of ten, and only the last digit varies within it.
		/// For example, TableBn1 to TableBn9 are 100021 to 100029, and TableLw to TableLw9 are
		/// 100111 to 100119.
		/// </summary>
		TableJl1 = 100011,
		TableJl100 = 100019,
		TableBn1 = 100021,
		TableBn2 = 100022,
		TableBn8 = 100028,
		TableBn9 = 100029,
		TableSs1 = 100031,
		TableSs100 = 100039,
		TableSlotsDfdc1 = 100041,
		TableSlotsDfdc2 = 100042,
		TableSlotsDfdc100 = 100049,
		TableSlotsFff1 = 100051,
		TableSlotsFff2 = 100052,
		TableSlotsFff9 = 100059,
		TableSlotsWl1 = 100061,
		TableSlotsWl2 = 100062,
		TableSlotsWl9 = 100069,
		TableSlotsDfdc21 = 100071,
		TableSlotsDfdc22 = 100072,
		TableSlotsDfdc29 = 100079,
		TablePaman1 = 100081,
		TableSlotsWl21 = 100091,
		TableSlotsPanda = 100101,
		TableLw = 100111,
		TableLw2 = 100112,
		TableLw8 = 100118,
		TableLw9 = 100119,
		TableSlotsPiggyBanker = 100121,
		TableJurassic = 100131,
		TableJurassic2 = 100132,
		TableJurassic8 = 100138,
		TableHw = 100141,
		TableHw2 = 100142,
		TableHw8 = 100148,
		TableHw9 = 100149,
		TableSlotsZeus1 = 100151,
		TableSlotsZeus2 = 100152,
		TableSlotsZeus9 = 100159,
		TableSlotsStarlightPrincess1 = 100161,
		TableSlotsSweetBonanza1 = 100171,
		TableSlotsGatotKaca1 = 100181,
		TableSlotsMahjongWins1 = 100191,
		TableEnd = 1000000,


		/// <summary>
		/// Push (10000000) lies above TableEnd, so it falls outside the table range.
		/// </summary>
		Push = 10000000,
	}

	/// <summary>
	/// VipReturn is a string here but an enum member in RewardSourceType. VIP differs in case from
	/// Vip there, so the two are unrelated.
	/// </summary>
	public static class RedDotId
	{
		public const string Mail = "Mail";
		public const string GiveGift = "GiveGift";
		public const string FriendApply = "FriendApply";
		public const string VipReturn = "VipReturn";
		public const string OnlineAward = "OnlineAward";
		public const string DailyAwardTip = "DailyAwardTip";
		public const string Activity = "Activity";
		public const string VIP = "VIP";
	}
}
