/*
 * Maps each dialog text to a key in the language table and returns the localized string at the
 * moment the member is read. Every member goes through the private GetString, which passes the key
 * and any format arguments to LanguageComponent.Instance. Nothing is cached, so each read follows
 * the current language. Members that take a parameter pass it as a format argument to the stored
 * template.
 */
namespace ETHotfix
{
    public static class DialogLanguageId
    {
        /// <summary>
        /// This is the single path for every lookup. The objs array is passed on as it is, so a
        /// member with no arguments sends an empty array.
        /// </summary>
        private static string GetString(string key, params object[] objs)
        {
            // LanguageComponent.Instance must exist before any member here is read; if it is null,
            // this line throws.
            return LanguageComponent.Instance.GetString(key, objs);
        }

        /// <summary>
        /// 绑定账号提示
        /// </summary>
        public static string BindAccount => GetString("Dialog_BindAccount");

        /// <summary>
        /// 确认修改名字
        /// </summary>
        public static string SureChangeNameTip => GetString("Personal_SureChangeTip");

        /// <summary>
        /// 修改名称提示
        /// </summary>
        public static string ChangNameTip => GetString("Personal_NameSetting_Tip");

        /// <summary>
        /// 修改名称提示2
        /// </summary>
        public static string ChangNameFree => GetString("Personal_NameSetting_Free");

        /// <summary>
        /// 修改名称消耗金币
        /// </summary>
        public static string ChangNameCostGold => GetString("Personal_NameSetting_CostGold");

        /// <summary>
        /// 确认退出游戏
        /// </summary>
        public static string SureQuitGame => GetString("Dialog_SureQuitGame");

        /// <summary>
        /// 确认按钮
        /// </summary>
        public static string Sure => GetString("Dialog_Sure_Button");

        /// <summary>
        /// 取消按钮
        /// </summary>
        public static string Cancel => GetString("Dialog_Cancel_Button");

        /// <summary>
        /// 换桌按钮
        /// </summary>
        public static string ChangeTable => GetString("Btn_ChangeTable");

        /// <summary>
        /// Like every property here, this is looked up again on each access, so a language switch
        /// shows on the next read.
        /// </summary>
        public static string Tip => GetString("Dialog_Tip_Title");

        public static string NetWrong => GetString("Dialog_NetException");

        public static string GameMaintainTitle => GetString("Dialog_GameMaintain_Title");

        /// <summary>
        /// time is passed as a format argument. For example, KeepPosTip(30) looks up
        /// Dialog_KeepTime and formats it with 30.
        /// </summary>
        public static string KeepPosTip(int time) => GetString("Dialog_KeepTime", time);

        public static string TimeOut => GetString("Dialog_NoOpertaionTimeOut");

        /// <summary>
        /// FUITransparentDialogComponent's countdown calls this once a second with values from 9
        /// down to 0, never below 0.
        /// </summary>
        public static string GetTimeOutQuitGame(int time) => GetString("Dialog_TimeOutQuitGame", time);


        /// <summary>
        /// 获取远程配置文件失败
        /// </summary>
        public static string GetRemoteConfigFail => GetString("Dialog_GetRemoteConfigFail");

        /// <summary>
        /// 网络中断，重连
        /// </summary>
        public static string NetWrongIsReconnect => GetString("Dialog_SeverBreak");

        /// <summary>
        /// 网络连接失败
        /// </summary>
        public static string NetCantUse => GetString("Dialog_NetConnectFail");

        /// <summary>
        /// 游戏下载
        /// </summary>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string GameDownLoad(string size) => GetString("Dialog_DownLoadGame", size);

        /// <summary>
        /// 资源更新
        /// </summary>
        public static string GameUpdate => GetString("Dialog_GameUpdate");

        public static string FindNewVersion => GetString("Dialog_FindNewVersion");

        /// <summary>
        /// 游戏下载中的下载进度
        /// </summary>
        public static string GameDownLoadProgress(string progress) => GetString("Dialog_GameDownLoadProgress", progress);

        /// <summary>
        /// rate arrives already as a string, so any number formatting is up to the caller.
        /// </summary>
        public static string CantKeepPosTip(string rate) => GetString("Dialog_RoomCantKeep", rate);

        public static string SeverExceptional => GetString("Dialog_SeverException");

        public static string FaceBookLoginFail => GetString("Dialog_FaceBookLoginFail");

        public static string AccountLoginInOtherPlace => GetString("Dialog_AccountLoginInOtherPlace");

        public static string RefuseGetGiftTip => GetString("Dialog_RefuseGiveGift");

        /// <summary>
        /// 服务器维护
        /// </summary>
        public static string ServerMaintain => GetString("Dialog_SeverMaintain");

        /// <summary>
        /// 游戏内玩家输入ID和查询玩家非同一个玩家
        /// </summary>
        /// <param name="idText"></param>
        /// <returns></returns>
        public static string InputNoEqualSelectPlayer(string idText) =>
            GetString("Dialog_InputNoEqualSelectPlayer", idText);

        /// <summary>
        /// time arrives as a preformatted string and fills the maintenance template as is.
        /// </summary>
        public static string GameMaintainContent(string time) => GetString("Dialog_SeverMaintainTime", time);

        /// <summary>
        /// 绑定facebook失败 错误信息
        /// </summary>
        public static string BindFaceBookFail => GetString("Dialog_BindFaceBookFail");

        /// <summary>
        /// 该facebook被其他账号绑定
        /// </summary>
        public static string FaceBookBeBind => GetString("Dialog_FaceBookBeBind");

        /// <summary>
        /// 改账号有绑定过FaceBook
        /// </summary>
        public static string HaveBindFaceBook => GetString("Dialog_HaveBindFaceBook");

        /// <summary>
        /// 提示删除所有聊天记录以及所有发送的私聊
        /// </summary>
        public static string SureDeleteChatRecord => GetString("Dialog_DeleteChatRecord");

        public static string ReconnectHaveFreeGame => GetString("Dialog_ReconnectHaveFreeGame");

        public static string ReconnectHaveJp => GetString("Dialog_ReconnectHaveJp");

        /// <summary>
        /// Joins two lookups with no separator: errorCode formatted into Dialog_ErrorCode_1, then
        /// the config row's own language key. config must not be null, or reading LanuageId throws.
        /// ErrorCodeHelper uses this when the row's IsHavaParam is 1.
        /// </summary>
        public static string GetSeverError(int errorCode, SeverErrorConfig config) =>
            GetString("Dialog_ErrorCode_1", errorCode) + GetString(config.LanuageId);

        /// <summary>
        /// Formats only the numeric code and needs no config row.
        /// </summary>
        public static string ErrorCodeTip(int code) => GetString("Dialog_ErrorCode_2", code);

        /// <summary>
        /// 点击评论跳转到应用商店
        /// </summary>
        public static string JumpGood => GetString("DiaLog_JumpGood");

        /// <summary>
        /// 删除好友提示
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public static string DeleteFriendTip(string name) => GetString("Dialog_DeleteFriend", name);

        /// <summary>
        /// 添加黑名单：确认将XXX加入黑名单吗？
        /// </summary>
        /// <returns></returns>
        public static string AddBlackListTip(string name) => GetString("Dailog_AddBalckList", name);


        /// <summary>
        /// Member names here follow no single scheme. Some match their key exactly, as
        /// Dialog_SetVerify does, and some do not, as Button_Go reads Button_GoTo.
        /// </summary>
        public static string Button_Go => GetString("Button_GoTo");


        public static string Dialog_SetVerify => GetString("Dialog_SetVerify");


        /// <summary>
        /// Takes no arguments, unlike its HideInfo counterpart below, which formats a count into
        /// its template.
        /// </summary>
        public static string Dialog_ChangePlayerState_ShowInfo => GetString("Dialog_ChangePlayerState_ShowInfo");


        /// <summary>
        /// 隐藏位置信息提示
        /// </summary>
        public static string Dialog_ChangePlayerState_HideInfo(int times) =>
            GetString("Dialog_ChangePlayerState_HideInfo", times);


        /// <summary>
        /// 匿名设置次数用完了
        /// </summary>
        public static string Dialog_AnonymOnlyOnce => GetString("Dialog_AnonymOnlyOnce");
    }
}
