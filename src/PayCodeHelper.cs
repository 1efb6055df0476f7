/*
 * Sends the gift pay-code requests to the server and applies the replies to the interface and user
 * info. Each awaited request shows the default waiting overlay, calls the session and casts the
 * reply. On a non-success error code it hides the overlay, logs and stops; otherwise it maps the
 * reply State to a tip or dialog. Successful changes update UserInfoComponent and, only when the
 * gift view exists in the scene, refresh its PayCodeComponent from that data. Only the
 * verification-code request is a plain send with no reply handling.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static class PayCodeHelper
    {
        #region ---> 设置支付码

        /// <summary>
        /// Sets a first pay code. On success it stores the server's verify and password states in
        /// user info, then re-initialises the pay code panel. A format error or any other state
        /// only shows a tip and leaves the set view open.
        /// </summary>
        public static async ETVoid RequestSetPayCodeAsync(string passWord)
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            // The overlay is shown before the call, so every exit path below must hide it; the
            // early return after an error does this itself.
            MH2C_GiftPassword_Set setInfo = (MH2C_GiftPassword_Set)await SessionComponent.Instance.Session.Call(new C2MH_GiftPassword_Set()
            {
                Password = passWord
            });
            if (!setInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求MH2C_GiftPassword_Set失败：{setInfo.Error}");
                return;
            }

            if (setInfo.State == (int) ESetPayCodeState.Success)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.setSuccess);
                Game.Scene.GetComponent<FUISetPayCodeComponent>().Hide();
                // These two fields are written before the Init call below, so the panel rebuilds
                // from the new values.
                UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify = setInfo.GiftOpenFirstLoginVerify;
                UserInfoComponent.Instance.UserInfo.GiftPasswordState = setInfo.GiftPasswordState;
                Game.Scene.GetComponent<FUIGiveGiftComponent>()?.PayCodeComponent.Init();
            }
            else if (setInfo.State == (int) ESetPayCodeState.FormatWrong)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
            }
            else
            {
                // Any state other than Success or FormatWrong lands here.
                FUITipComponent.Instance.ShowView(TipLanguageId.haveSetPayCode);
            }

            Game.EventSystem.Run(EventIdType.HideWaiting);
        }

        #endregion

        #region ---> 验证问题修改支付码

        /// <summary>
        /// Asks whether the account has a pay code and, if it does, opens the find-pay-code view
        /// with the reply's Type. Any other state only hides the overlay, with no message.
        /// </summary>
        public static async ETVoid RequestAccountVerifyQuestionAsync()
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            MH2C_AccountVerifyInfo_Request accInfo =
                (MH2C_AccountVerifyInfo_Request)await SessionComponent.Instance.Session.Call(
                    new C2MH_AccountVerifyInfo_Request());
            if (!accInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求MH2C_AccountVerifyInfo_Request失败：{accInfo.Error}");
                return;
            }

            //账号有支付码
            if (accInfo.State == (int) EAccountVerifyState.HavePayCode)
            {
                Game.Scene.GetComponent<FUIFindPayCodeComponent>().ShowView(accInfo.Type);
            }

            Game.EventSystem.Run(EventIdType.HideWaiting);
        }

        /// <summary>
        /// Resets the pay code by answering two verification questions; each type and answer pair
        /// is copied from verinfyInfo.
        /// </summary>
        public static async ETVoid RequestChangePayCodeByQuestionAsync(string pwd,
            AccountVerinfyInfo verinfyInfo)
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            MH2C_Reset_Pwd_GiveGift changeInfo = (MH2C_Reset_Pwd_GiveGift)await SessionComponent.Instance.Session.Call(
                new C2MH_Reset_Pwd_GiveGift
                {
                    Pwd = pwd,
                    Type1 = verinfyInfo.Type_1,
                    Info1 = verinfyInfo.Info_1,
                    Type2 = verinfyInfo.Type_2,
                    Info2 = verinfyInfo.Info_2
                });
            if (!changeInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求MH2C_Reset_Pwd_GiveGift失败：{changeInfo.Error}");
                return;
            }

            // The overlay is hidden once, before either outcome, so no later line needs to hide
            // it.
            Game.EventSystem.Run(EventIdType.HideWaiting);
            if (changeInfo.State == (int) EChangePayCodeState.Success)
            {
                Game.Scene.GetComponent<FUIFindPayCodeComponent>().Hide();
                FUITipComponent.Instance.ShowView(TipLanguageId.changePayCodeSuccess);
                // The verify mode itself is unchanged; the panel is refreshed from the value
                // already held in user info.
                Game.Scene.GetComponent<FUIGiveGiftComponent>()?.PayCodeComponent.SetPassWordVerifyState(
                    (EPayCodeVerifyState) UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify);
            }
            else
            {
                // Every non-success state is treated as a wrong answer and shown in a sure-only
                // dialog rather than a tip.
                FUIDialogComponent.Instance.ShowOnlySure(TipLanguageId.QuestionWrong, null);
            }
        }

        #endregion

        #region ---> 通过验证码修改支付码

        /// <summary>
        /// Changes the pay code given the old and new passwords. Success refreshes the panel's
        /// verify state from user info, PayCodeInCorrect shows a verification failure, and every
        /// other state reports that no pay code is set.
        /// </summary>
        public static async ETVoid RequestFindPayCodeAsync(string oldPwd, string newPwd)
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            MH2C_GiftPwd_Modify_Passwrod findInfo =
                (MH2C_GiftPwd_Modify_Passwrod)await SessionComponent.Instance.Session.Call(
                    new C2MH_GiftPwd_Modify_Passwrod()
                    {
                        OldPassword = oldPwd,
                        Password = newPwd
                    });
            if (!findInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求C2MH_GiftPwd_Modify_Passwrod失败：{findInfo.Error}");
                return;
            }

            if (findInfo.State == (int) EModifyPayCodeState.Success)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.changePayCodeSuccess);
                // User info is not written here, so the panel gets back the verify mode it already
                // had.
                Game.Scene.GetComponent<FUIGiveGiftComponent>()?.PayCodeComponent.SetPassWordVerifyState(
                    (EPayCodeVerifyState) UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify);
            }
            else if (findInfo.State == (int) EModifyPayCodeState.PayCodeInCorrect)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.verifyFail);
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.NoSetPayCode);
            }

            Game.EventSystem.Run(EventIdType.HideWaiting);
        }

        /// <summary>
        /// Changes the pay code using the account, the new password and a sign code, with the same
        /// state handling as RequestFindPayCodeAsync.
        /// </summary>
        public static async ETVoid RequestChangePayCodeAsync(string account, string passWord, string signCode)
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            MH2C_GiftPwd_Modify modifyInfo = (MH2C_GiftPwd_Modify)await SessionComponent.Instance.Session.Call(
                new C2MH_GiftPwd_Modify()
                {
                    Account = account,
                    Password = passWord,
                    SignCode = signCode,
                });
            if (!modifyInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求MH2C_GiftPwd_Modify失败：{modifyInfo.Error}");
                return;
            }

            if (modifyInfo.State == (int) EModifyPayCodeState.Success)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.changePayCodeSuccess);
                Game.Scene.GetComponent<FUIGiveGiftComponent>()?.PayCodeComponent.SetPassWordVerifyState(
                    (EPayCodeVerifyState) UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify);
            }
            else if (modifyInfo.State == (int) EModifyPayCodeState.PayCodeInCorrect)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.verifyFail);
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.NoSetPayCode);
            }

            Game.EventSystem.Run(EventIdType.HideWaiting);
        }

        #endregion

        #region ---> 数据令牌改变

        /// <summary>
        /// Switches pay-code verification according to type, sending the password with the request.
        /// On Success the verify view is hidden. Then either the new mode is stored and applied,
        /// or, for ClosePassWord, the code is marked as not set and the panel rebuilt. Any other
        /// state shows a wrong pay-code tip.
        /// </summary>
        public static async ETVoid RequestChangVerifyStateAsync(ERequestChangeType type, string passWord = "")
        {
            Game.EventSystem.Run(EventIdType.ShowWaitingDefault);
            MH2C_GiftPassword_State stateInfo =
                (MH2C_GiftPassword_State)await SessionComponent.Instance.Session.Call(
                    new C2MH_GiftPassword_State()
                    {
                        Type = (int) type,
                        Password = passWord
                    });
            if (!stateInfo.Error.Equals(ErrorCode.ERR_Success))
            {
                Game.EventSystem.Run(EventIdType.HideWaiting);
                Log.Error($"请求MH2C_GiftPassword_State失败：{stateInfo.Error}");
                return;
            }

            if (stateInfo.State == (int) EChangeVerifyState.Success)
            {
                Game.Scene.GetComponent<FUIVerifyPayCodeComponent>().Hide();
                if (type != ERequestChangeType.ClosePassWord)
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.setSuccess);
                    // OpenOnceVerify maps to OncePass and every other non-closing type maps to
                    // AllVerify. The result is stored in user info before the panel is told about
                    // it.
                    EPayCodeVerifyState verifyType = type == ERequestChangeType.OpenOnceVerify
                        ? EPayCodeVerifyState.OncePass
                        : EPayCodeVerifyState.AllVerify;
                    UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify = (int) verifyType;
                    Game.Scene.GetComponent<FUIGiveGiftComponent>()?.PayCodeComponent.SetPassWordVerifyState(verifyType);
                }
                else
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.closePayCodeSuccess);
                    // Marking the state NoHave before Init lets the panel rebuild as if no pay
                    // code exists.
                    UserInfoComponent.Instance.UserInfo.GiftPasswordState = (int)EPayCodeState.NoHave;
                    Game.Scene.GetComponent<FUIGiveGiftComponent>()?.PayCodeComponent.Init();
                }
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.payCodeWrong);
            }

            Game.EventSystem.Run(EventIdType.HideWaiting);
        }

        #endregion

        #region ---> 获取验证码

        /// <summary>
        /// Requests a verification code for the phone number, together with the device id. This is
        /// a one-way send: nothing is awaited, no overlay is shown and no reply is handled here.
        /// </summary>
        public static void RequestVerifyCodeAsync(string phoneNum,int type)
        {
            SessionComponent.Instance.Session.Send(new C2G_Phone_Sign()
            {
                PhoneNum = phoneNum,
                Type = type,
                DeviceId = DeviceHelper.GetDeviceId()
            });
        }

        #endregion
    }
}
