/*
 * Runs the friend window. It builds the FairyGUI view and attaches one sub-component for each tab
 * (friends, applies, black list, search) plus the settings panel. It then routes the tab buttons,
 * the quick-search box and the empty-tip buttons to those sub-components. CurrentPage records the
 * active tab, and RefreshList, UpdateFriendOnLineState and the search handlers all compare against
 * it, so each handler sets it before redrawing. The lists live in Friend_Helper, where null means
 * not fetched yet, and each tab either redraws from the cached list or starts an async request.
 * Show relies on the components that Awake adds.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;
using System;

namespace ETHotfix
{
    public class FUIFriendComponent : BaseWindow
    {
        /// <summary>
        /// Generated root view assigned in CreateView. Every sub-component in Awake is added to it,
        /// so it must exist before those AddComponent calls.
        /// </summary>
        private FUIFriend fuiFriend;

        public FUIFriendSettingComponent fuiFrient_SettingComponent;
        public Friend_Component friend_Component;
        public BlackPlayer_Component blackPlayer_Component;
        public FriendApply_Component friendApply_Component;
        public SearchPlayer_Component searchPlayer_Component;

        /// <summary>
        /// Active tab. Its int value is written straight into the State controller's selectedIndex,
        /// so the enum order must match the controller's page order.
        /// </summary>
        public EFriendSelectPage CurrentPage;

        public void Awake()
        {      
            // Must run first, because it assigns fuiFriend and Window, which everything below
            // uses.
            CreateView();

            // The settings component receives the Friend_Setting sub-view as its Awake argument
            // through its AwakeSystem.
            fuiFrient_SettingComponent = fuiFriend.AddComponent<FUIFriendSettingComponent, FUIFriendSetting>(fuiFriend.Friend_Setting);
            friend_Component = fuiFriend.AddComponent<Friend_Component>();
            blackPlayer_Component = fuiFriend.AddComponent<BlackPlayer_Component>();
            friendApply_Component = fuiFriend.AddComponent<FriendApply_Component>();
            searchPlayer_Component = fuiFriend.AddComponent<SearchPlayer_Component>();


            fuiFriend.Btn_FriendList.self.onClick.Add(OnClickFriendButton);
            fuiFriend.Btn_ApplyList.self.onClick.Add(OnClickApplyFriendButton);
            fuiFriend.Btn_BlackList.self.onClick.Add(OnClickBlackListButton);
            fuiFriend.Btn_SearchList.self.onClick.Add(OnClickSearchButton);

            // Leaving the box with only whitespace in it restores the current tab's full list.
            fuiFriend.quickSearch_Input.onFocusOut.Add(OnQuickSearchInputOver);
            fuiFriend.Btn_QuickSearch.onClick.Add(OnClickSearchPlayerButton);

            // Both empty-state tips share one handler, which switches to the Search tab.
            fuiFriend.No_Friend.Btn_Sure.onClick.Add(OnClickAddFriend);
            fuiFriend.No_Apply.Btn_Sure.onClick.Add(OnClickAddFriend);
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            fuiFriend = FUIFriend.CreateInstance();
            fuiFriend.Name = "Friend";
            fuiFriend.MakeFullScreenAndCenter();

            // Window is BaseWindow state. Its IsShowing flag gates the redraws in RefreshList and
            // UpdateFriendOnLineState.
            Window = fuiFriend.AddComponent<FUIWindowComponent>();           
            IsAnim = true;

            fuiComponent.Add(fuiFriend, false);
        }

        /// <summary>
        /// Pushes one player's changed info into every tab. A list-backed tab is touched only once
        /// its list is fetched, and its redraw flag is true only if the window is showing and that
        /// tab is current. For example, with the Friend tab open, friend_Component redraws while
        /// the black-list and apply components only update their data. The search component always
        /// gets the info.
        /// </summary>
        public void RefreshList(M_Role_Base_Info info)
        {
            if (Friend_Helper.Friend_List != null)
            {
                friend_Component.RefreshList(info, Window.IsShowing && CurrentPage == EFriendSelectPage.Friend);
            }
            if (Friend_Helper.BlackPlayer_List != null)
            {
                blackPlayer_Component.RefreshList(info, Window.IsShowing && CurrentPage == EFriendSelectPage.BlackList);
            }
            if (Friend_Helper.FriendApply_List != null)
            {
                friendApply_Component.RefreshList(info, Window.IsShowing && CurrentPage == EFriendSelectPage.FriendApply);
            }
            searchPlayer_Component.RefreshInfo(info, Window.IsShowing && CurrentPage == EFriendSelectPage.Search);
        }

        public override void Show()
        {
            Init();

            //首次加载此界面需要获取数据，非首次加载使用缓存数据
            if (Friend_Helper.Friend_List != null)
            {
                // Sorts before redrawing so rows appear in online-state order, then recounts
                // online friends from the same list.
                Friend_Helper.SortFriendByOnLineState();
                friend_Component.RefreshView();
                UpdateOnLineFriendCount();
            }
            else
            {
                // The request is not awaited, so base.Show opens the window before any friend rows
                // exist.
                Friend_Helper.RequestFriendListAsync().Coroutine();
            }

            base.Show();
        }

        /// <summary>
        /// Runs on every open. It resets to the Friend tab, reloads the setting toggles from user
        /// info, clears the search text and resets the search tab.
        /// </summary>
        private void Init()
        {
            CurrentPage = EFriendSelectPage.Friend;
            // The enum value is used directly as the controller page index.
            fuiFriend.State.selectedIndex = (int)CurrentPage;
            fuiFrient_SettingComponent.SetData();
            ClearSearchInput();
            searchPlayer_Component.Init();
        }

        /// <summary>
        /// Does nothing while the window is hidden. The online count label updates on any tab, but
        /// the friend rows redraw only when the Friend tab is current. It needs Friend_List to be
        /// non-null, because the count loops over it.
        /// </summary>
        public void UpdateFriendOnLineState()
        {
            if (Window.IsShowing)
            {
                UpdateOnLineFriendCount();
                if (CurrentPage == EFriendSelectPage.Friend)
                {
                    friend_Component.RefreshView();
                }
            }
        }

        private void OnQuickSearchInputOver()
        {
            if (string.IsNullOrWhiteSpace(fuiFriend.quickSearch_Input.text))
            {
                OnClickClearSearchInput();
            }
        }

        /// <summary>
        /// Unlike the apply and black-list tabs, this tab sends no request when its list is null;
        /// only Show requests the friend list.
        /// </summary>
        private void OnClickFriendButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            CurrentPage = EFriendSelectPage.Friend;
            ClearSearchInput();
            if (Friend_Helper.Friend_List != null)
            {
                Friend_Helper.SortFriendByOnLineState();
                friend_Component.RefreshView();
                UpdateOnLineFriendCount();
            }
        }

        /// <summary>
        /// Redraws from the cached apply list, or requests it without waiting when it has not been
        /// fetched.
        /// </summary>
        private void OnClickApplyFriendButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            CurrentPage = EFriendSelectPage.FriendApply;
            ClearSearchInput();

            if (Friend_Helper.FriendApply_List != null)
            {
                friendApply_Component.RefreshView();
            }
            else
            {
                Friend_Helper.RequestFriendApplyListAsync().Coroutine();
            }
        }

        private void OnClickBlackListButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            CurrentPage = EFriendSelectPage.BlackList;
            ClearSearchInput();

            if (Friend_Helper.BlackPlayer_List != null)
            {
                blackPlayer_Component.RefreshView();
            }
            else
            {
                Friend_Helper.RequestBlackList().Coroutine();
            }
        }

        /// <summary>
        /// Only switches the page and clears the box; the search component keeps its own results.
        /// </summary>
        private void OnClickSearchButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            CurrentPage = EFriendSelectPage.Search;
            ClearSearchInput();
        }

        /// <summary>
        /// Before the base close runs, this clears the search text and asks the red-dot component
        /// to recheck the FriendApply key.
        /// </summary>
        public override void OnCloseButtonClick()
        {
            ClearSearchInput();
            Game.Scene.GetComponent<RedDotComponent>().RequestRedDot("FriendApply");
            base.OnCloseButtonClick();
        }

        /// <summary>
        /// A tab whose list request is still pending shows its empty tip. The Search tab does
        /// nothing here.
        /// </summary>
        public void OnQuickSearchPlayer(string content)
        {
            switch (CurrentPage)
            {
                case EFriendSelectPage.Friend:
                    // The Count check means an empty fetched list gets the same tip as a list that
                    // has not arrived.
                    if (Friend_Helper.Friend_List != null && Friend_Helper.Friend_List.Count > 0)
                    {
                        Friend_Helper.QuickSearchPlayer(CurrentPage, content);
                        friend_Component.SetSearchView();
                        return;
                    }
                    else
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.NoFriend);
                        return;
                    }
                case EFriendSelectPage.FriendApply:
                    if (Friend_Helper.FriendApply_List != null && Friend_Helper.FriendApply_List.Count > 0)
                    {
                        Friend_Helper.QuickSearchPlayer(CurrentPage, content);
                        friendApply_Component.SetSearchView();
                        return;
                    }
                    else
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.NoApply);
                        return;
                    }
                case EFriendSelectPage.BlackList:
                    if (Friend_Helper.BlackPlayer_List != null && Friend_Helper.BlackPlayer_List.Count > 0)
                    {
                        Friend_Helper.QuickSearchPlayer(CurrentPage, content);
                        blackPlayer_Component.SetSearchView();
                        return;
                    }
                    else
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.NoBlack);
                        return;
                    }
            }
        }

        /// <summary>
        /// Clears the box and redraws the current tab from its full list. For the apply tab,
        /// RefreshView also ends its search state. The Search tab is left as it is.
        /// </summary>
        public void OnClickClearSearchInput()
        {
            ClearSearchInput();
            switch (CurrentPage)
            {
                case EFriendSelectPage.Friend:
                    friend_Component.RefreshView();
                    return;
                case EFriendSelectPage.FriendApply:
                    friendApply_Component.RefreshView();
                    return;
                case EFriendSelectPage.BlackList:
                    blackPlayer_Component.RefreshView();
                    return;
            }
        }

        private void ClearSearchInput()
        {
            fuiFriend.quickSearch_Input.text = "";
        }

        public void SetApplyRedDot(bool isHaveRedDot)
        {
            // Controller page 1 shows the apply-button red dot and page 0 hides it.
            fuiFriend.Btn_ApplyList.RedDotControl.selectedIndex = isHaveRedDot ? 1 : 0;
        }

        /// <summary>
        /// OnLinePlayerCount
        /// </summary>
        public void UpdateOnLineFriendCount()
        {
            // Counts friends whose Postion is nonzero and whose PlayerState is not 1. For example,
            // friends with (Postion, PlayerState) of (0,0), (2,0) and (3,1) give a count of 1. The
            // label shows this count with the list size and MaxFriendCount. Friend_List must not
            // be null.
            int onLineFriendCount = 0;
            for (int i = 0; i < Friend_Helper.Friend_List.Count; i++)
            {
                if (Friend_Helper.Friend_List[i].Postion != 0 && Friend_Helper.Friend_List[i].PlayerState != 1)//1.匿名离线
                {
                    ++onLineFriendCount;
                }
            }
            fuiFriend.OnLine_Friend.text = FriendLanguageId.FriendCount(Friend_Helper.Friend_List.Count, onLineFriendCount, Friend_Helper.MaxFriendCount);
        }

        private void OnClickSearchPlayerButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            string content = fuiFriend.quickSearch_Input.text;
            // Blank or whitespace-only text is ignored, so a quick search never starts with an
            // empty query from this button.
            if (!string.IsNullOrWhiteSpace(content))
            {
                OnQuickSearchPlayer(content);
            }
        }

        private void OnClickAddFriend()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            CurrentPage = EFriendSelectPage.Search;
            // The tab button handlers set only CurrentPage, but this one also moves the State
            // controller to the Search page.
            fuiFriend.State.selectedIndex = (int)CurrentPage;
            ClearSearchInput();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            base.Dispose();
        }

        public override void SetBaseWindow()
        {
            // Hands the generated view's BaseWindow part to the base class.
            SetBaseWindow(fuiFriend.BaseWindow);
        }
    }
}
