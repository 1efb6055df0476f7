/*
 * Handles the pay code panel. It shows whether a gift password is set and whether one-time
 * verification is on, and routes each button to the window that makes the change. None of the
 * handlers edits user info itself; they open the set, verify or question windows and pass along
 * the requested change type. Init must run each time the panel is shown so the display follows
 * current user info.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// 赠送支付码组件
    /// </summary>
    [ObjectSystem]
    public class PayCodeComponentAwakeSystem : AwakeSystem<PayCodeComponent, FUIPayCode>
    {
        public override void Awake(PayCodeComponent self, FUIPayCode main)
        {
            self.Awake(main);
        }
    }

    public class PayCodeComponent : Component
    {
        private FUIPayCode main;
        /// <summary>
        /// The last requested change, handed to the verify window.
        /// </summary>
        private ERequestChangeType RequestType;
        public void Awake(FUIPayCode main)
        {
            this.main = main;
            this.main.No_Pwd.Btn_Sure.onClick.Add(OnClickGoSetPwdButton);
            this.main.Btn_ChangeState.onClick.Add(OnChangedMultipleVerifyButton);
            this.main.Btn_ChangePwd.onClick.Add(OnClickGoChangePwdButton);
            this.main.Btn_ClosePwd.onClick.Add(OnClickGoCancelPwdButton);
        }

        public void Init()
        {
            // The password state value is used directly as the controller page index.
            this.main.State.selectedIndex = UserInfoComponent.Instance.UserInfo.GiftPasswordState;
            // The verify toggle is updated only when the state is 1; otherwise it keeps its
            // previous selection.
            if (UserInfoComponent.Instance.UserInfo.GiftPasswordState == 1)
            {
                this.SetPassWordVerifyState((EPayCodeVerifyState)UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify);
            }
        }

        #region 按钮点击
        private void OnClickGoSetPwdButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUISetPayCodeComponent>().Show();
        }

        private void OnChangedMultipleVerifyButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Requests the opposite of the current setting: when off, it asks to open one-time
            // verification, and any other value asks to close it.
            if (UserInfoComponent.Instance.UserInfo.GiftOpenFirstLoginVerify == (int)EPayCodeVerifyState.CloseOnceVerify)
            {
                this.RequestType = ERequestChangeType.OpenOnceVerify;
            }
            else
            {
                this.RequestType = ERequestChangeType.CloseOnceVerify;
            }
            Game.Scene.GetComponent<FUIVerifyPayCodeComponent>().ShowView((ERequestChangeType)this.RequestType);
        }

        private void OnClickGoChangePwdButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Changing the password needs a password to be set and security questions configured.
            // Without questions, a dialog's callback closes the gift window and opens question
            // setup.
            if (UserInfoComponent.Instance.UserInfo.GiftPasswordState == (int)ETPayCodeState.SetPassWord)
            {
                if (UserInfoComponent.Instance.UserInfo.IsAccountVerifyInfoSet)
                {
                    PayCodeHelper.RequestAccountVerifyQuestionAsync().Coroutine();
                }
                else
                {
                    FUIDialogComponent.Instance.ShowQueueCancelSure(TipLanguageId.NoSetQuestionVerify, null, ()=> {
                        Game.EventSystem.Run("HideView_GiveGift");
                        Game.Scene.GetComponent<FUIQuestionSetComponent>().Show();
                    }, true);
                }              
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.NoSetPayCode);
            }
        }

        private void OnClickGoCancelPwdButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            this.RequestType = ERequestChangeType.ClosePassWord;
            Game.Scene.GetComponent<FUIVerifyPayCodeComponent>().ShowView(RequestType);
        }
        #endregion

        public void SetPassWordVerifyState(EPayCodeVerifyState state)
        { 
            // The toggle is selected when one-time verification is closed.
            this.main.Btn_VerifyState.selected = state == EPayCodeVerifyState.CloseOnceVerify;
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
