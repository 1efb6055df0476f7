/*
 * Runs a password-reset window. Awake builds the view, hooks the buttons and compiles the format
 * checks, and Show clears the four inputs before opening. The send button checks the phone number,
 * requests a code, stamps disableTime and starts WaitForRestartGetVerifyCode. That coroutine
 * switches VerifyControl to its countdown state and rewrites the countdown title every 100 ms
 * until the gap has passed. The finish button runs VerifyFormat and, on success, writes the
 * number, new password and code into LoginSaveInfo and LoginHelper before starting
 * RequestFindPassWord.
 */
using System;
using System.Text.RegularExpressions;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public class FUIForgotPasswordComponent : Window_OneButton
    {
        /// <summary>
        /// Starts one full gap in the past, so the call from Awake sees 60 elapsed seconds and
        /// shows the send state at once. The static gap already holds 60 here because static fields
        /// are initialized before any instance exists.
        /// </summary>
        private DateTime disableTime = DateTime.Now.AddSeconds(-RestartGetVerifyCodeTimeGap);
        private FUIForgotPassword fuiForgotPassword;
        private Regex regexAccount;
        private Regex regexPassword;
        private Regex regexVerifyCode;

        /// <summary>
        /// Cooldown in seconds between code requests, compared against the whole seconds elapsed
        /// since disableTime.
        /// </summary>
        private static readonly int RestartGetVerifyCodeTimeGap = 60;

        /// <summary>
        /// Drops the first character of the country-code text, so "+86" becomes "86". Callers join
        /// it to the number with "-", as in "86-12345678".
        /// </summary>
        public string ConutryCode => fuiForgotPassword.countryCodeText.text.Substring(1, fuiForgotPassword.countryCodeText.text.Length - 1);

        public void Awake()
        {
            CreateView();
            
            fuiForgotPassword.sendVerifyCodeButton.onClick.Add(OnClickSendVerifyCodeButton);
            fuiForgotPassword.findOverButton.onClick.Add(OnClickFindOverButton);
            
            // The code must be exactly six digits and the phone number 8 to 13 digits. The
            // password must be 8 to 20 characters with at least one digit and one ASCII letter,
            // enforced by the two lookaheads.
            regexVerifyCode = new Regex("^[0-9]{6}$");
            regexAccount = new Regex("^[0-9]{8,13}$");
            regexPassword = new Regex("^(?=.*\\d)(?=.*[a-zA-Z]).{8,20}$");
            // Sets the initial button state; with disableTime a full gap back, this call returns
            // without waiting.
            WaitForRestartGetVerifyCode().Coroutine();
            fuiForgotPassword.Btn_FBKeFu.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.FaceBookUrl);
            });
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            
            fuiForgotPassword = FUIForgotPassword.CreateInstance();
            fuiForgotPassword.Name = "ForgotPassword";
            fuiForgotPassword.MakeFullScreenAndCenter();
            Window = fuiForgotPassword.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            
            fuiComponent.Add(fuiForgotPassword, false);
        }


        private void OnClickSendVerifyCodeButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // An invalid number gets its tip inside VerifyPhoneNum and leaves the cooldown
            // untouched.
            if (VerifyPhoneNum(fuiForgotPassword.inputPhoneNumText.text))
            {
                LoginHelper.RequestVerifyCodeAsync(ConutryCode + "-" + fuiForgotPassword.inputPhoneNumText.text,
                    (int)EVerifyServiceType.FindPassword);
                // Restarting the clock here makes the countdown begin from the full gap, so the
                // title reads 60, then 59, and so on.
                disableTime = DateTime.Now;
                WaitForRestartGetVerifyCode().Coroutine();
            }
        }

        public override void Show() 
        {
            // Clears the fields before the base class opens the window, so earlier input does not
            // reappear.
            InitInput();
            base.Show();
        }

        private void OnClickFindOverButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            
            // The checks stop at the first failure, so one click shows at most one tip.
            if (VerifyFormat(fuiForgotPassword.inputPhoneNumText.text, fuiForgotPassword.inputverifyCodeText.text,
                fuiForgotPassword.inputPassWordText.text, fuiForgotPassword.surePassWordText.text))
            {
                // Writes into the LoginSaveInfo held by LoginSdkComponent, which is then passed to
                // the request.
                LoginSaveInfo account = Game.Scene.GetComponent<LoginSdkComponent>().LoginSaveInfo;
                account.account = ConutryCode + "-" + fuiForgotPassword.inputPhoneNumText.text;
                account.pwd = fuiForgotPassword.inputPassWordText.text;
                account.loginSdkType = 5;
                // The typed code travels through the static LoginHelper.Code, which is set before
                // the request starts.
                LoginHelper.Code = fuiForgotPassword.inputverifyCodeText.text;
                LoginHelper.RequestFindPassWord(account).Coroutine();
            }
        }

        private bool VerifyPhoneNum(string account)
        {
            if (string.IsNullOrEmpty(account))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.PhoneCantEmpty);
                return false;
            }

            if (!regexAccount.Match(account).Success)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.PhoneFormatWrong);
                return false;
            }

            return true;
        }

        private bool VerifyFormat(string account, string verifyCode, string pwd, string surePwd)
        {
            // Emptiness is tested first, so the later comparisons and pattern checks never see a
            // blank field.
            if (string.IsNullOrEmpty(account) || string.IsNullOrEmpty(verifyCode) || string.IsNullOrEmpty(pwd) || string.IsNullOrEmpty(surePwd))
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.RequiredFieldCantEmpty);
                return false;
            }

            // Rejects a new password identical to the phone number before any format check runs.
            if (pwd == account)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.PhoneCantEqualPassword);
                return false;
            }

            if (pwd != surePwd)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.TwoPasswordNoEqual);
                return false;
            }
            if (!regexAccount.Match(account).Success)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.PhoneFormatWrong);
                return false;
            }
            
            if (!regexVerifyCode.Match(verifyCode).Success)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.VerifyCodeFormatWrong);
                return false;
            }

            if (!regexPassword.Match(pwd).Success)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.PasswordFormatWrong);
                return false;
            }

            return true;
        }

        private async ETTask WaitForRestartGetVerifyCode()
        {
            // Whole seconds since the last send; the cast truncates, so 12.9 s counts as 12.
            int time = (int) (DateTime.Now - disableTime).TotalSeconds;
            if (time >= RestartGetVerifyCodeTimeGap)
            {
                fuiForgotPassword.VerifyControl.selectedIndex = 0;
                return;
            }

            // Index 1 shows the countdown; index 0, set on both exits, brings back the send
            // button.
            fuiForgotPassword.VerifyControl.selectedIndex = 1;
            while (time <= RestartGetVerifyCodeTimeGap)
            {
                // Polls every 100 ms so the title tracks second boundaries closely. For example,
                // at 12.3 s elapsed, time is 12 and the title is built from 60 - 12 = 48.
                await TimerComponent.Instance.WaitAsync(100);
                time = (int) (DateTime.Now - disableTime).TotalSeconds;
                fuiForgotPassword.countDownButton.title = TipLanguageId.WaitSendCountDown(RestartGetVerifyCodeTimeGap - time);
            }

            fuiForgotPassword.VerifyControl.selectedIndex = 0;
        }

        private void InitInput()
        {
            // Empties all four fields, including the confirmation box.
            fuiForgotPassword.inputPhoneNumText.text = "";
            fuiForgotPassword.inputPassWordText.text = "";
            fuiForgotPassword.inputverifyCodeText.text = "";
            fuiForgotPassword.surePassWordText.text = "";
        }

        public override void SetBaseWindow()
        {
            // Hands the view's BaseWindow to the Window_OneButton base.
            SetBaseWindow(fuiForgotPassword.BaseWindow);
        }

        /// <summary>
        /// Left empty; the reset is driven by findOverButton instead of the base class's single
        /// button.
        /// </summary>
        public override void OnOneButtonClick()
        {

        }
    }
}
