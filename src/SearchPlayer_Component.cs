/*
 * Runs the search box of the friend view. It validates the typed player Id, rejects the player's
 * own Id and starts Friend_Helper.RequestSearchPlayerAsync without awaiting it. The AwakeSystem
 * forwards to Awake, which binds the pooled result item, the search button and the input's
 * focus-out handler. SetShowState toggles between the empty placeholder and the single result
 * item. role_Info holds the last result that was set, so RefreshInfo can update its online state.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class SearchPlayer_ComponentAwakeSystem : AwakeSystem<SearchPlayer_Component>
    {
        public override void Awake(SearchPlayer_Component self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// 搜索好友界面
    /// </summary>
    public class SearchPlayer_Component : Component
    {
        private FUIFriend fuiFriend;
        /// <summary>
        /// 正则式
        /// </summary>
        private System.Text.RegularExpressions.Regex regexInput;
        /// <summary>
        /// 搜索的玩家信息
        /// </summary>
        private M_Role_Info role_Info;
        /// <summary>
        /// 搜索的玩家UI对象
        /// </summary>
        private FUIItem_SearchPlayerComponent SearchPlayerItem { get; set; }

        public void Awake()
        {
            fuiFriend = this.GetParent<FUIFriend>();
            // One pooled item component wraps the fixed result slot for as long as this component
            // lives.
            SearchPlayerItem = FUIItem_SearchPlayerComponent.GetFromPool(fuiFriend.Item_SearchPlayer.self, this);
            fuiFriend.Btn_Search.onClick.Add(OnClickSearchPlayer);
            fuiFriend.Search_Input.onFocusOut.Add(OnFouceOutInput);
            // Accepts zero to ten ASCII digits; the empty match is never reached because blank
            // input returns earlier.
            regexInput = new System.Text.RegularExpressions.Regex(@"^[0-9]{0,10}$");
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            fuiFriend.Search_Input.text = "";
            SetShowState(true);
        }

        /// <summary>
        /// 搜索玩家
        /// </summary>
        public void OnClickSearchPlayer()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (string.IsNullOrWhiteSpace(fuiFriend.Search_Input.text))
            {
                return;
            }
            //不能有半角和全角空格
            string left_text = fuiFriend.Search_Input.text.Trim();
            // Example: "12345" passes, while "12a45", "12 45" or an 11-digit string fail and show
            // the format tip.
            if (!regexInput.Match(left_text).Success)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.InputFormatWrong);
                return;
            }

            // At most ten digits keeps the value within long range, so Convert.ToInt64 cannot
            // overflow here.
            if (Convert.ToInt64(left_text) == UserInfoComponent.Instance.UserInfo.NPlayerId)
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Tip_CantSearchSelf);
                return;
            }
            // Coroutine() starts the request without awaiting it, so this click handler returns
            // immediately.
            Friend_Helper.RequestSearchPlayerAsync(Convert.ToInt64(left_text)).Coroutine();
        }

        /// <summary>
        /// 失去焦点时
        /// </summary>
        void OnFouceOutInput()
        {
            // Blank input on focus loss brings back the placeholder; non-blank input keeps
            // whatever is shown.
            if (string.IsNullOrWhiteSpace(fuiFriend.Search_Input.text))
            {
                SetShowState(true);
            }
        }

        /// <summary>
        /// 设置搜搜显示
        /// </summary>
        /// <param name="info"></param>
        public void SetSearchPlayerInfo(M_Role_Info info)
        {
            role_Info = info;
            // Only fills in the item; its visibility is set separately through SetShowState.
            SearchPlayerItem.SetData(info);
        }

        public void SetShowState(bool isNull)
        {
            // isNull true shows the No_Search placeholder and hides the result item; false does
            // the reverse.
            fuiFriend.No_Search.self.visible = isNull;
            fuiFriend.Item_SearchPlayer.self.visible = !isNull;
        }

        public void RefreshInfo(M_Role_Base_Info info, bool isRefresh)
        {
            // Acts only when a result is held, its Id matches and the state has changed; with
            // isRefresh false the data is updated without redrawing.
            if (role_Info != null && role_Info.BaseInfo.Id == info.Id)
            {
                if (role_Info.BaseInfo.PlayerState != info.PlayerState)
                {
                    role_Info.BaseInfo.PlayerState = info.PlayerState;
                    if (isRefresh)
                    {
                        SetSearchPlayerInfo(role_Info);
                    }
                }
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
            // Releases the pooled result item components.
            ItemPoolComponent<FUIItem_SearchPlayerComponent>.DisposePool();
        }
    }
}
