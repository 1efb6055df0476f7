/*
 * String constants used as event names. EventSystem files handlers under such strings, and Run
 * finds them by exact, case-sensitive match. A name with no registered handler is ignored without
 * error. Each value equals its field name, so the text can be searched either way.
 */
namespace ETModel
{
	/// <summary>Event names; each string is its field name.</summary>
	public static class EventIdType
	{
		/// <summary>
		/// Being const, these values are compiled into every caller, so changing a value needs
		/// those callers rebuilt as well.
		/// </summary>
		public const string AutoPopupBrokeGiftBag = "AutoPopupBrokeGiftBag";
		public const string HideView_GiveGift = "HideView_GiveGift";
		public const string HideWaiting = "HideWaiting";
		public const string NoviceGuide_Slots_StopAuto = "NoviceGuide_Slots_StopAuto";
		public const string PopUpGiftBag = "PopUpGiftBag";
		public const string RefreshAddFriendState = "RefreshAddFriendState";
		public const string RefreshAnonymPlayerRankState = "RefreshAnonymPlayerRankState";
		public const string RefreshBlackList = "RefreshBlackList";
		public const string RefreshDailyAwardTip = "RefreshDailyAwardTip";
		public const string RefreshGold = "RefreshGold";
		public const string RefreshIcon = "RefreshIcon";
		public const string RefreshLv = "RefreshLv";
		public const string RefreshName = "RefreshName";
		public const string RefreshSignature = "RefreshSignature";
		public const string ShowView_Award = "ShowView_Award";
		public const string ShowView_BindAward = "ShowView_BindAward";
		public const string ShowView_ForgotPassword = "ShowView_ForgotPassword";
		public const string ShowView_Info = "ShowView_Info";
		public const string ShowView_OtherPlayer = "ShowView_OtherPlayer";
		public const string ShowView_PersonalDetails = "ShowView_PersonalDetails";
		public const string ShowView_PhoneLogin = "ShowView_PhoneLogin";
		public const string ShowView_Shop = "ShowView_Shop";
		/// <summary>
		/// ShowWaiting and ShowWaitingDefault are separate keys; a handler for one is never run for
		/// the other.
		/// </summary>
		public const string ShowWaiting = "ShowWaiting";
		public const string ShowWaitingDefault = "ShowWaitingDefault";
	}
}
