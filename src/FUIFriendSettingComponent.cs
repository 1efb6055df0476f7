/*
 * Binds the two privacy toggles in the friend settings panel to the user's stored flags. The
 * AwakeSystem passes the FUIFriendSetting view to Awake, which keeps it and subscribes to both
 * toggles' onChanged. SetData copies the stored flags into the toggles when the friend window
 * opens. Each change handler sends the new state to the server and writes it back into UserInfo.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFriendSettingComponentAwakeSystem : AwakeSystem<FUIFriendSettingComponent, FUIFriendSetting>
    {
        public override void Awake(FUIFriendSettingComponent self, FUIFriendSetting b)
        {
            self.Awake(b);
        }
    }

    /// <summary>
    /// UI_Friend_Setting
    /// </summary>
    public class FUIFriendSettingComponent : Component
    {
        private FUIFriendSetting fuiFriend_Setting;
        /// <summary>
        /// Reads and writes the toggle's selected state directly, so no separate copy of the flag
        /// is kept here.
        /// </summary>
        public bool IsSelectRefuseMsg
        {
            get { return fuiFriend_Setting.Btn_Refuse_Msg.selected; }
            set { fuiFriend_Setting.Btn_Refuse_Msg.selected = value; }
        }

        public bool IsSelectRefuseApply
        {
            get { return fuiFriend_Setting.Btn_Refuse_Apply.selected; }
            set { fuiFriend_Setting.Btn_Refuse_Apply.selected = value; }
        }

        public void Awake(FUIFriendSetting setting)
        {
            fuiFriend_Setting = setting;

            fuiFriend_Setting.Btn_Refuse_Msg.onChanged.Add(OnChangeRefusePlayerMsg);
            fuiFriend_Setting.Btn_Refuse_Apply.onChanged.Add(OnChangeRefuseFriendApply);
        }

        public void SetData()
        {
            IsSelectRefuseMsg = UserInfoComponent.Instance.UserInfo.IsRejectStrangersMessage;
            IsSelectRefuseApply = UserInfoComponent.Instance.UserInfo.IsRejectFriendApply;
        }

        public void OnChangeRefusePlayerMsg()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Sends 1 when the toggle is selected and 0 otherwise. The first argument is 1 for
            // this toggle and 2 for the apply toggle. The local flag is set right after the call,
            // without waiting for any reply.
            Friend_Helper.RequestFriendSetting(1, IsSelectRefuseMsg == true ? 1 : 0);
            UserInfoComponent.Instance.UserInfo.IsRejectStrangersMessage = IsSelectRefuseMsg;
        }

        public void OnChangeRefuseFriendApply()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Friend_Helper.RequestFriendSetting(2, IsSelectRefuseApply == true ? 1 : 0);
            UserInfoComponent.Instance.UserInfo.IsRejectFriendApply = IsSelectRefuseApply;
        }
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
        }

    }
}
