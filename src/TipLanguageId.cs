/*
 * Looks up localized tip and label texts by key through the LanguageComponent. Every property and
 * method reads from it on each access, so nothing is cached and the result follows whatever
 * language data is loaded at that moment. Methods that take a value forward it as a formatting
 * argument to the same lookup.
 */
using ETModel;

namespace ETHotfix
{
    /// <summary>
    ///  提示信息翻译查询表
    /// </summary>
    public static class TipLanguageId
    {
        /// <summary>
        /// Single funnel for all lookups below: the key and any arguments go straight to
        /// LanguageComponent.Instance.GetString, whose result is returned unchanged.
        /// </summary>
        private static string GetString(string key, params object[] objs)
        { 
           return LanguageComponent.Instance.GetString(key, objs);
        }

        /// <summary>
        /// Each getter builds a new lookup every time it is read; callers that show the same text
        /// repeatedly pay for a lookup each time.
        /// </summary>
        public static string GetAwardFail { get => GetString("Tip_GetAwardFail"); }
        public static string PhoneCantEmpty { get => GetString("Tip_PhoneCantEmpty"); }
        /// <summary>
        /// This one reads an ErrorCode_ key rather than a Tip_ key, so its text lives with the
        /// error-code entries.
        /// </summary>
        public static string NameHaveBeUse { get => GetString("ErrorCode_NameHaveBeUse"); }
        public static string PhoneFormatWrong { get => GetString("Tip_PhoneFormatWrong"); }
        public static string RequiredFieldCantEmpty { get => GetString("Tip_RequiredFieldCantEmpty"); }
        public static string PhoneCantEqualPassword { get => GetString("Tip_PhoneCantEqualPassword"); }
        public static string PasswordFormatWrong { get => GetString("Tip_PasswordFormatWrong"); }
        public static string VerifyCodeFormatWrong { get => GetString("Tip_VerifyCodeFormatWrong"); }
        public static string TwoPasswordNoEqual { get => GetString("Tip_TwoPasswordNoEqual"); }
        public static string ChangeNameSucceed { get => GetString("Tip_ChangeNameSucceed"); }
        public static string ChangeNameFromatWrong { get => GetString("Tip_ChangeNameFromatWrong"); }
        public static string ChangeIconSucceed { get => GetString("Tip_ChangeIconSucceed"); }
        public static string ChangeSignatureSucceed { get => GetString("Tip_ChangeSignatureSucceed"); }

        /// <summary>
        /// The keys here are passed exactly as written; a property and its key may differ, so
        /// search by key string when editing language data.
        /// </summary>
        public static string GiveGoldMaxGold { get => GetString("Tip_GiveGoldMaxGold"); }
        public static string ChangeSuccess { get => GetString("Tip_ChangeSuccess");}
        public static string CheckProtocol { get => GetString("Tip_CheckProtocol"); }
        /// <summary>
        /// Formats the gold with GoldHelper.ToAbbreviationNumber(gold, true) before the lookup, so
        /// the language entry receives abbreviated text, not the raw number.
        /// </summary>
        public static string CantLessKeepGold(long gold) { return GetString("Tip_CantLessKeepGold", GoldHelper.ToAbbreviationNumber(gold,true));}
        public static string RemainTimesNoEnough { get => GetString("Tip_RemainTimesNoEnough");  }
        public static string FailToCondition { get => GetString("Tip_FailToCondition"); }
        public static string GiveGiftSuccess { get => GetString("Tip_GiveGiftSuccess"); }
        public static string IDFormatWrong { get => GetString("Tip_IDFormatWrong"); }
        public static string GoldFormatWrong { get => GetString("Tip_GoldFormatWrong"); }
        public static string CantSendToSelf { get => GetString("Tip_CantSendToSelf"); }
        public static string ChangePassWordSuccess { get => GetString("Tip_ChangePassWordSuccess"); }
        public static string BindSuccess { get => GetString("Tip_BindSuccess"); }
        public static string VerifySendSuccess { get => GetString("Tip_VerifySendSuccess"); }
        public static string OverSignatureLimit { get => GetString("Tip_OverSignatureLimit"); }
        public static string GoldNoEnough { get => GetString("Tip_GoldNoEnough"); }
        public static string GoldNotToSendRedPacker { get => GetString("Tip_GoldNotToSendRedPacker");}
        public static string OverLimit { get => GetString("Tip_OverLimit");}
        public static string CopySucceed { get => GetString("Tip_CopySucceed");}
        public static string NameContainWhiteSpace { get => GetString("Tip_NameContainWhiteSpace");}
        public static string NameContainMaskWord { get => GetString("Tip_NameContainMaskWord");}
        /// <summary>
        /// The property name says State, but the key it reads is Tip_SignatureContainMaskWord.
        /// </summary>
        public static string StateContainMaskWord { get => GetString("Tip_SignatureContainMaskWord");}
        public static string PayFail { get => GetString("Tip_PayFail");}
        public static string RepeatOrder { get => GetString("Tip_RepeatOrder");}
        /// <summary>
        /// The key is Tip_MmjlGoldNoEnoughBet, which differs from the property name.
        /// </summary>
        public static string mmjlGoldNoEnoughYaFenTip { get => GetString("Tip_MmjlGoldNoEnoughBet");}
        public static string payCodeWrong { get => GetString("Tip_PayCodeWrong");}
        public static string haveSetPayCode { get => GetString("Tip_HaveSetPayCode"); }
        public static string setSuccess { get => GetString("Tip_SetSuccess"); }
        public static string closePayCodeSuccess { get => GetString("Tip_ClosePayCodeSuccess");}
        public static string pleaseInputPayCode { get => GetString("Tip_PleaseInputPayCode");}
        public static string verifyFail { get => GetString("Tip_VerifyFail");}
        public static string NoSetPayCode { get => GetString("Tip_NoSetPayCode"); }
        public static string changePayCodeSuccess { get => GetString("Tip_ChangePayCodeSuccess"); }
        public static string haveBuy { get => GetString("Tip_HaveBuy"); }
        public static string UpperLimit { get => GetString("Tip_UpperLimit"); }
        public static string LowerLimit { get => GetString("Tip_LowerLimit"); }
        public static string InputFormatWrong { get => GetString("Tip_InputFormatWrong"); }
        public static string AddFriendSuccess { get => GetString("Tip_AddFriendSuccess"); }
        /// <summary>
        /// Reads the same key that GetAddFriendTip(5) builds, and the next line reads the one
        /// GetAddFriendTip(2) builds; changing either entry changes both paths.
        /// </summary>
        public static string InPlayerBlack { get => GetString("Tip_FriendState_5"); }
        public static string InSelfBlack { get => GetString("Tip_FriendState_2"); }
        /// <summary>
        /// This reads a Dialog_ key, so the same text is shared with a dialog entry.
        /// </summary>
        public static string FriendAddBlackList { get => GetString("Dialog_FriendAddBalckList"); }
        public static string SearchPlayerNoExist { get => GetString("Tip_SearchPlayerNoExist"); }
        public static string SendFail_PlayerInBlack { get => GetString("Tip_SendFail_PlayerInBlack"); }
        public static string SendFail_SelfInPlayerBlack { get => GetString("Tip_SendFail_SelfInPlayerBlack"); }
        /// <summary>
        /// The key ends in RefuseChat, unlike the property name.
        /// </summary>
        public static string SendFail_PlayerRefuseChar { get => GetString("Tip_SendFail_PlayerRefuseChat"); }
        public static string HaveGet { get => GetString("Tip_HaveGet"); }
        public static string HavePastTime { get => GetString("Tip_HavePastTime"); }
        public static string HaveRefuse { get => GetString("Tip_HaveRefuse"); }
        public static string HaveBeGet { get => GetString("Tip_HaveBeGet"); }
        public static string HaveBeRefuse { get => GetString("Tip_HaveBeRefuse"); }
        /// <summary>
        /// The key for this property is Tip_BannedToChat.
        /// </summary>
        public static string Banned { get => GetString("Tip_BannedToChat"); }
        public static string InvalidRedPacker { get => GetString("Tip_InvalidRedPacker"); }
        public static string HaveGetMaxRedPacker { get => GetString("Tip_HaveGetMaxRedPacker"); }
        public static string OtherFriendMax { get => GetString("Tip_OtherFriendMax"); }
        public static string SelfFriendMax { get => GetString("Tip_SelfFriendMax"); }
        public static string vipNoEnoughSend { get => GetString("Tip_VipNoEnoughSend"); }
        public static string ApplyFriendSuccess { get => GetString("Tip_ApplyFriendSuccess"); }
        public static string LessKeepGold { get => GetString("Tip_LessKeepGold"); }
        public static string CantBindPhone { get => GetString("Tip_CantBindPhone"); }
        public static string CDKSuccess { get => GetString("Tip_CDKSuccess"); }
        public static string GameDownLoadTip { get => GetString("Tip_GameDownLoadTip"); }
        public static string AddBlackSuccess { get => GetString("Tip_AddBlackSuccess"); }
        public static string IDCantEqualPwd { get => GetString("Tip_IDCantEqualPwd"); }
        public static string LoginIDFormatWorng { get => GetString("Tip_LoginIDFormatWorng"); }
        public static string SetPwdFail { get => GetString("Tip_SetPwdFail"); }
        public static string CDKRepeat { get => GetString("Tip_CDKRepeat"); }
        public static string CDKInvalid { get => GetString("Tip_CDKInvalid"); }
        public static string AccountHaveSetPwd { get => GetString("Tip_AccountHaveSetPwd"); }
        public static string ReportSuccess { get => GetString("Tip_ReportSuccess"); }
        public static string CantNull { get => GetString("Tip_CantNull"); }
        /// <summary>
        /// The property keeps the Tip_ prefix of its key in its own name.
        /// </summary>
        public static string Tip_QuestionShort { get => GetString("Tip_QuestionShort"); }
        public static string RepeatSet { get => GetString("Tip_RepeatSet"); }
        public static string IDWorng { get => GetString("Tip_IDWorng"); }
        public static string QuestionWrong { get => GetString("Tip_QuestionWrong"); }
        public static string NoSetQuestionVerify { get => GetString("Tip_NoSetQuestionVerify"); }
        public static string GiveGiftPwdFormatWrong { get => GetString("Tip_GiveGiftPwdFormatWrong"); }
        public static string SendRedPackerLimit { get => GetString("Tip_SendRedPackerLimit"); }
        public static string GetFail { get => GetString("Tip_GetFail"); }

        /// <summary>
        /// The entries below mix Tip_, TIP_, Dialog_, Button_, Text_, Bind_, Slots_ and Waiting_
        /// keys. Each key string is sent as written, including its case.
        /// </summary>
        public static string NotUnLock_SpeedUp { get => GetString("Tip_NotUnLock_SpeedUp"); }
        /// <summary>
        /// Reads Dialog_VipCantLock, so the tip shares its text with that dialog.
        /// </summary>
        public static string NotUnLock_LockSkill { get => GetString("Dialog_VipCantLock"); }
        /// <summary>
        /// Reads a Button_ key, so this tip shows the same text as the relief button label.
        /// </summary>
        public static string Relief { get => GetString("Button_Relief"); }
        /// <summary>
        /// These three keys and VIPUnLockSpeed use an upper-case TIP_ prefix.
        /// </summary>
        public static string SearchBlackNull { get => GetString("TIP_SearchBlackNull"); }
        public static string SearchApplyNull { get => GetString("TIP_SearchApplyNull"); }
        public static string SearchFriendNull { get => GetString("TIP_SearchFriendNull"); }
        public static string VIPUnLockSpeed { get => GetString("TIP_VIPUnLockSpeed"); }
        public static string Slots_Experience_Speed { get => GetString("Slots_Experience_Speed"); }
        public static string NoFriend { get => GetString("Tip_NoFriend"); }
        public static string NoApply { get => GetString("Tip_NoApply"); }
        public static string NoBlack { get => GetString("Tip_NoBlack"); }
        public static string CanSendlimitNoEnough { get => GetString("Tip_CanSendlimitNoEnough"); }
        public static string PleaseInputId { get => GetString("Tip_PleaseInputId"); }
        public static string Lv14UnLockGame { get => GetString("Tip_Lv14UnLockGame"); }
        public static string VIPNoEnough { get => GetString("Tip_VIPNoEnough"); }
        public static string SignInRepeat { get => GetString("Tip_SignInRepeat"); }
        public static string HaveNotActvity { get => GetString("Tip_HaveNotActvity"); }
        public static string VIP1UnLockGiveGift { get => GetString("Tip_VIP1UnLockGiveGift");}
        /// <summary>
        /// Reuses a button label and a waiting text as tips.
        /// </summary>
        public static string Button_Get { get => GetString("Button_Get"); }
        public static string Waiting_ChangTable { get => GetString("Waiting_ChangTable"); }
        /// <summary>
        /// The keys start with NoUnLock_ and carry no Tip_ prefix.
        /// </summary>
        public static string NoUnLockDoubeCannon { get => GetString("NoUnLock_DoubeCannon"); }
        public static string NoUnLockRangeCannon { get => GetString("NoUnLock_RangeCannon"); }
        public static string Tip_ChangTable { get => GetString("Tip_ChangTable"); }
        public static string Tip_HideInfo_Times_NoEnough { get => GetString("Tip_HideInfo_Times_NoEnough"); }
        public static string Tip_NoUnLock_HideInfo { get => GetString("Tip_NoUnLock_HideInfo"); }
        public static string Tip_InGameCantOpen_HideInfo { get => GetString("Tip_InGameCantOpen_HideInfo"); }
        public static string Tip_InHideInfo_State { get => GetString("Tip_InHideInfo_State"); }
        public static string Tip_OtherOpenHideInfo { get => GetString("Tip_OtherOpenHideInfo"); }
        /// <summary>
        /// These are Text_ keys for display labels rather than tips.
        /// </summary>
        public static string Text_HideInfoPlayer { get => GetString("Text_HideInfoPlayer"); }
        public static string Tip_CantSearchSelf { get => GetString("Tip_CantSearchSelf"); }
        public static string Text_Anonoym { get => GetString("Text_Anonoym"); }
        public static string Tip_14UnLockBuyFree { get => GetString("Tip_14UnLockBuyFree"); }
        public static string Tip_BindorUpVipUnLock { get => GetString("Tip_BindorUpVipUnLock"); }
        /// <summary>
        /// These three read Bind_ keys, presumably tied to binding prompts per feature.
        /// </summary>
        public static string Bind_WrodChat { get => GetString("Bind_WrodChat"); }
        public static string Bind_GiveGift { get => GetString("Bind_GiveGift"); }
        public static string Bind_Get { get => GetString("Bind_Get"); }
        public static string Tip_VIP1UnLockFunction { get => GetString("Tip_VIP1UnLockFunction"); }
        public static string Relief_Tip { get => GetString("Relief_Tip"); }
        public static string Tip_ClickClose { get => GetString("Tip_ClickClose"); }
        public static string Slots_UnLockBet_BindAndVIP1 { get => GetString("Slots_UnLockBet_BindAndVIP1"); }
        public static string Tip_SetPwdGetGold { get => GetString("Tip_SetPwdGetGold"); }
        /// <summary>
        /// The argument is the int itself, so the language entry decides how a VIP level such as 3
        /// is printed.
        /// </summary>
        public static string Slots_UnLockBet_UpVIP(int vip) { return GetString("Slots_UnLockBet_UpVIP",vip); }
        public static string Relief_RemainedNum(int times) { return GetString("Relief_RemainedNum",times);}
        /// <summary>
        /// The key is Title_ReliefCountDown. The time is passed raw as the format argument.
        /// </summary>
        public static string ReliefCountDown(int time){ return GetString("Title_ReliefCountDown",time); }
        public static string PlayerAcceptYourApply(string name){ return GetString("Tip_PlayerAcceptYourApply",name); }
        public static string PlayerRefuseYourApply(string name){ return GetString("Tip_PlayerRefuseYourApply",name); }
        /// <summary>
        /// The key has a ButtonTitle_ prefix, and the time is forwarded as given.
        /// </summary>
        public static string WaitSendCountDown(int time){ return GetString("ButtonTitle_WaitSendCountDown",time); }
        /// <summary>
        /// The key comes from the config's LanuageId field instead of a literal, and no arguments
        /// are passed.
        /// </summary>
        public static string GetSeverErrorCode(SeverErrorConfig config){ return GetString(config.LanuageId); }
        /// <summary>
        /// These three take the VIP level already converted to a string, unlike
        /// Slots_UnLockBet_UpVIP, which takes an int.
        /// </summary>
        public static string FishVipLockTip(string vipLv){ return GetString("Tip_FishVipLockTip",vipLv); }
        public static string MmjlVipLockTip(string vipLv){ return GetString("Tip_MmjlVipLockTip",vipLv); }
        public static string SlotsVipLockTip(string vipLv){ return GetString("Tip_SlotsVipLockTip",vipLv); }
        /// <summary>
        /// Builds the key from the state number: state 5 gives "Tip_FriendState_5", the same key
        /// InPlayerBlack reads. Any int is accepted, so a state without an entry depends on how
        /// LanguageComponent handles an unknown key.
        /// </summary>
        public static string GetAddFriendTip(int state) 
        {
            string langKey = "Tip_FriendState_" + state.ToString();
            return  GetString(langKey);
        }
        /// <summary>
        /// The fish variant takes the level as a string, while the slots variant below takes an
        /// int.
        /// </summary>
        public static string FishLvLockTip(string lv){ return GetString("Tip_FishLvLockTip",lv); }
        public static string SlotsLvLockTip(int lv){ return GetString("Tip_SlotsLvLockTip",lv); }
    }
}
