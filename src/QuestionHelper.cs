/*
 * Gathers the question config lookups and three server requests about security questions. Each
 * request shows the waiting indicator, awaits the call, and hides the indicator on either outcome.
 * It logs and stops on an error code, and otherwise branches on the reply's State to update the
 * windows involved. The three requests set the questions, fetch an account's questions for
 * password recovery, and reset a password from two answers.
 */
using System;
using ETModel;

namespace ETHotfix
{
    public static class QuestionHelper
    {
        //获取所有问题配表
        public static IConfig[] GetAllQuestionConfig()
        {
            // Returns every QuestionConfig row in config order, and the setup window relies on
            // this order for its default picks.
            return Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(QuestionConfig));
        }

        //通过type获取指定问题表数据
        public static QuestionConfig GetQuestionConfig(int type)
        {
            // The type is used as the config key, and the as-cast yields null if what comes back
            // is not a QuestionConfig.
            return Game.Scene.GetComponent<ConfigComponent>()
                .Get(typeof(QuestionConfig), type) as QuestionConfig;
        }

        //请求设置密保问题
        public static async ETVoid RequestSetAccountVerifyInfoAsync(AccountVerinfyInfo Verifyinfo)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            var response = (MH2C_AccountVerifyInfo_Set) await SessionComponent.Instance.Session.Call(
                new C2MH_AccountVerifyInfo_Set()
                {
                    Type1 = Verifyinfo.Type_1, Info1 = Verifyinfo.Info_1, Type2 = Verifyinfo.Type_2,
                    Info2 = Verifyinfo.Info_2, Type3 = Verifyinfo.Type_3, Info3 = Verifyinfo.Info_3
                }, true
            );
            // An error code ends the request after logging. The setup window stays open and
            // nothing is marked as set.
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error(String.Concat("请求设置失败C2MH_AccountVerifyInfo_Set：", response.Error.ToString()));
                return;
            }
            
            Game.EventSystem.Run("HideWaiting");
            //判断返回的状态码，如果返回代码为0代表问题设置成功
            if (response.State == 0)
            {
                // Success sets the account flag, switches an open setup window to its display page
                // with the sent info, and raises RefreshSetPwd with the user info.
                UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet = true;
                Game.Scene.GetComponent<FUIQuestionSetComponent>()?.SetSuccessCallBack(Verifyinfo);
                FUITipComponent.Instance.ShowView(TipLanguageId.setSuccess);
                Game.EventSystem.Run("RefreshSetPwd", UserInfoComponent.Instance.UserInfo);
            }
            else
            {
                //返回错误码不为0，代表该账户已经设置密保问题，提示禁止重复设置。
                FUITipComponent.Instance.ShowView(TipLanguageId.RepeatSet);
                // Any other State closes the setup window after the repeat-set tip.
                Game.Scene.GetComponent<FUIQuestionSetComponent>()?.Hide();
            }
        }
        
        //请求登录密保问题
        public static async ETVoid RequestVerifyInfoAsync(long accountId)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            R2C_AccountVerifyInfo_Request response =
                (R2C_AccountVerifyInfo_Request) await RealmSessionComponent.Instance.GetSession().Call(
                    new C2R_AccountVerifyInfo_Request() {AccountId = accountId}, true);
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error(String.Concat("请求验证信息失败C2R_AccountVerifyInfo_Request", response.Error.ToString()));
                return;
            }
            Game.EventSystem.Run("HideWaiting");
            //判断返回的状态码，如果返回代码为0代表是找回密码
            if (response.State == 0)
            {
                // State 0 hands the returned question types to the find-password window and closes
                // the ID login window. The null-conditional calls skip whichever window is absent.
                Game.Scene.GetComponent<FUIFindPasswordComponent>()?.SetData(response.Type, accountId);
                Game.Scene.GetComponent<FUIIDLoginComponent>()?.Hide();
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.IDWorng);
            }
        }
        
        //用户ID和完整的验证信息请求修改密码
        //修改账户密码的请求
        public static async ETVoid RequestResetIDPwdAsync(long accountId, AccountVerinfyInfo verifyInfo, string pwd)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            // Only two question-and-answer pairs are sent with the new password.
            R2C_Reset_Pwd_ID response = (R2C_Reset_Pwd_ID) await RealmSessionComponent.Instance.GetSession().Call(
                new C2R_Reset_Pwd_ID()
                {
                    AccountId = accountId, Type1 = verifyInfo.Type_1, Info1 = verifyInfo.Info_1,
                    Type2 = verifyInfo.Type_2, Info2 = verifyInfo.Info_2, Pwd = pwd
                }, true
            );
            if (response.Error != ErrorCode.ERR_Success)
            {
                Game.EventSystem.Run("HideWaiting");
                Log.Error(String.Concat("请求重置密码失败C2R_Reset_Pwd_ID：", response.Error.ToString()));
                return;
            }
            Game.EventSystem.Run("HideWaiting");
            //判断返回的状态码，如果返回代码为0代表密码修改成功
            if (response.State == 0)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.ChangeSuccess);
                Game.Scene.GetComponent<FUIFindPasswordComponent>()?.Hide();
                // On success, the ID login window receives the account and the new password.
                Game.Scene.GetComponent<FUIIDLoginComponent>()?.ResetPwdCallBack(accountId, pwd);
            }
            else
            {
                // Any non-zero State is reported in a dialog as a wrong answer.
                FUIDialogComponent.Instance.ShowOnlySure(TipLanguageId.QuestionWrong, null);
            }
        }
    }
}
