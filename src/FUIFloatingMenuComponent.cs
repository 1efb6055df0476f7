/*
 * Popup menu of actions on one other player. Awake builds the menu and shows it as a popup at sort
 * order 20. SetData must fill in the target's account id and name before any button is used,
 * because every handler reads them. Each button plays the click sound, removes the menu by its
 * name and clears ChatHelper.isShowFloatingMenu. The flag is also cleared when the menu leaves the
 * stage or the component is disposed.
 */
using FairyGUI;

namespace ETHotfix
{
    public class FUIFloatingMenuComponent : Component
    {
        #region 字段
        private FUIFloatingMenu menu;
        #endregion

        #region 公共属性


        public long AccountId;
        public string Name;

        #endregion

        #region 事件

        public void Awake()
        {
            CreateView();

            menu.self.sortingOrder = 20;

            menu.Btn_AddBlackList.onClick.Add(OnClickAddBlackListButton);
            menu.Btn_Chat.onClick.Add(OnClickChatButton);
            menu.Btn_LookInfo.onClick.Add(OnClickLookInfoButton);
            menu.Btn_Report.onClick.Add(OnClickReportButton);
            // This catches any way the popup leaves the stage, not only the buttons here.
            menu.self.onRemovedFromStage.Add(() =>
            {
                ChatHelper.isShowFloatingMenu = false;
            });
        }

        #endregion

        #region 私有方法
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            menu = FUIFloatingMenu.CreateInstance();
            menu.Name = "FloatingMenu";
            // The menu is shown as a popup rather than as a window, which is why RemoveView
            // removes it by the name set above.
            fuiComponent.ShowPopup(menu, true);
        }

        public void SetData(long accountid, string name)
        {
            AccountId = accountid;
            Name = name;
        }

        /// <summary>
        /// 点击查看信息
        /// </summary>
        public void OnClickLookInfoButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            OtherPlayerHelper.RequestPlayerInfoAsync(AccountId, -1).Coroutine();
            RemoveView();
            ChatHelper.isShowFloatingMenu = false;
        }

        /// <summary>
        /// 点击加入黑名单按钮
        /// </summary>
        public void OnClickAddBlackListButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

            // The confirm dialog is queued and the menu is removed at once. The callback runs
            // later and reads AccountId from this component at that time.
            FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.AddBlackListTip(Name), null, () =>
            {
                // If the player is already blacklisted, a tip is shown and nothing is sent.
                if (Friend_Helper.GetBalckListPlayerId().Contains(AccountId))
                {
                    FUITipComponent.Instance.ShowView(TipLanguageId.InSelfBlack);
                    return;
                }
                // A friend goes through RequestRemoveFriend with its chat role entry. AccountId
                // must be a key in ChatHelper.FriendChatRole_Dic, or the indexer throws.
                if (Friend_Helper.IsFriend(AccountId))
                {
                    Friend_Helper.RequestRemoveFriend(ChatHelper.FriendChatRole_Dic[AccountId], true);
                }
                else
                {
                    Friend_Helper.RequestAddBlackListAsync(AccountId).Coroutine();
                }
            });
            RemoveView();
            ChatHelper.isShowFloatingMenu = false;
        }

        /// <summary>
        /// 点击聊天按钮
        /// </summary>
        public void OnClickChatButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            OtherPlayerHelper.RequestPlayerInfoForChatAsync(AccountId).Coroutine();
            RemoveView();
            ChatHelper.isShowFloatingMenu = false;
        }

        /// <summary>
        /// 点击举报
        /// </summary>
        public void OnClickReportButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            RemoveView();
            ChatHelper.isShowFloatingMenu = false;
            // Init receives only the account id, after the menu is already removed.
            Game.Scene.GetComponent<FUIReportComponent>().Init(AccountId);
        }

        /// <summary>
        /// 移除
        /// </summary>
        private void RemoveView()
        {
            var fui = Game.Scene.GetComponent<FUIComponent>();
            fui.Remove("FloatingMenu");
        }

        /// <summary>
        /// Disposing also removes the menu and clears the flag, the same as the buttons do.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            RemoveView();
            ChatHelper.isShowFloatingMenu = false;

            base.Dispose();
        }

        #endregion
    }
}
