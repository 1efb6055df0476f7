/*
 * Shows another player's profile window, built from an M_Role_Info: avatar, level, gold, ID,
 * signature, WhatsApp number, live link, friend and blacklist state, and per-game career records.
 * Awake builds the view once, adds the game-life child component and wires the buttons. Show then
 * stores the info and refills the view before opening it. All click handlers share the stored
 * playerInfo, so they act on the player last passed to Show. RefreshBalckState and
 * RefreshAddFriendState change the view in place after friend or blacklist requests.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIOtherPlayerComponentAwakeSystem : AwakeSystem<FUIOtherPlayerComponent>
    {
        public override void Awake(FUIOtherPlayerComponent self)
        {
            self.Awake();
        }
    }

    public class FUIOtherPlayerComponent : BaseWindow
    {
        /// <summary>
        /// Indexes of WhatsAppControl: 0 when the player has no number and 1 when a number is
        /// shown.
        /// </summary>
        private enum EWhatsAppState
        {
            noBind = 0,
            haveBind = 1
        }

        private FUIOtherPlayer fuiOtherPlayer;

        private M_Role_Info playerInfo;

        /// <summary>
        /// Set once in Awake. FUIItem_CareerTabComponent reaches it through the scene to switch the
        /// shown game.
        /// </summary>
        public OtherPlayerGameLifeComponent GameLifeComponent { get; set; }

        public void Awake()
        {
            CreateView();
            // This hides the VIP badge inside the inner PlayerIcon. SetPlayerInfo drives the outer
            // PlayerIcon.VIP instead, so this inner badge stays hidden.
            fuiOtherPlayer.PlayerIcon.PlayerIcon.VIP.Visible = false;
            GameLifeComponent = fuiOtherPlayer.AddComponent<OtherPlayerGameLifeComponent>();
            fuiOtherPlayer.Btn_GiveGift.onClick.Add(OnClickGiveGiftButton);
            fuiOtherPlayer.Btn_CopyID.onClick.Add(OnClickCopyButton);
            fuiOtherPlayer.Btn_CopyWhatsApp.onClick.Add(OnClickWhatsAppButton);
            fuiOtherPlayer.Btn_Black.onClick.Add(OnClickBlackButton);
            fuiOtherPlayer.Btn_Add.onClick.Add(OnClickAddFriendButton);
            fuiOtherPlayer.Btn_Chat.onClick.Add(OnClickChatButton);
            fuiOtherPlayer.Btn_CopyUrl.onClick.Add(OnClickCopyLiveButton);
            fuiOtherPlayer.Btn_Report.onClick.Add(OnClickReportButton);
            fuiOtherPlayer.PlayerIcon.self.onClick.Add(OnClickIconButton);
        }

        /// <summary>
        /// Builds the view object once. Window holds the FUIWindowComponent added to the view, and
        /// the view is handed to FUIComponent with false as the second argument.
        /// </summary>
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiOtherPlayer = FUIOtherPlayer.CreateInstance();
            fuiOtherPlayer.Name = "OtherPlayer";
            fuiOtherPlayer.MakeFullScreenAndCenter();
            Window = fuiOtherPlayer.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiOtherPlayer, false);
        }

        /// <summary>
        /// obj[0] must be an M_Role_Info; otherwise the as-cast gives null and SetPlayerInfo fails
        /// on it. The view is filled before base.Show, so it opens already showing this player.
        /// </summary>
        public override void Show(object[] obj)
        {
            playerInfo = obj[0] as M_Role_Info;
            SetPlayerInfo();
            SetGiveGift();
            base.Show();
        }

        /// <summary>
        /// The give-gift button is hidden inside a game entity scene. It is shown only when
        /// WebConfig.GiveGift is 0 and UserInfoComponent allows it, and hidden in every other case.
        /// </summary>
        private void SetGiveGift()
        {
            if (Game.Scene.GetComponent<GameSceneComponent>().IsGameEntityScene)
            {
                fuiOtherPlayer.Btn_GiveGift.visible = false;
                return;
            }
            if (WebConfigComponent.Instance.WebConfig.GiveGift == 0 && UserInfoComponent.Instance.GetIsShowGiveGift())
            {
                fuiOtherPlayer.Btn_GiveGift.visible = true;
                return;
            }
            fuiOtherPlayer.Btn_GiveGift.visible = false;
        }

        private void OnClickIconButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUILookBigIconComponent>().Show(new object[] { playerInfo });
        }

        private void OnClickWhatsAppButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ETModel.Game.Scene.GetComponent<ETModel.PlatformPluginsComponent>().Copy(fuiOtherPlayer.WhatsApp.text);
            FUITipComponent.Instance.ShowView(TipLanguageId.CopySucceed);
        }

        private void SetLive(EPlayerType type, string url)
        {
            // LiveControl page 1 is for YouTube players and page 0 for every other player type.
            // The URL text is set either way, and OnClickCopyLiveButton copies that text.
            fuiOtherPlayer.LiveControl.selectedIndex = type == EPlayerType.YouTube ? 1 : 0;
            fuiOtherPlayer.Url.text = url;
        }

        private void SetPlayerInfo()
        {
            // A missing or blank number puts the NoBind text into WhatsApp.text, which is the text
            // OnClickWhatsAppButton copies.
            if (string.IsNullOrWhiteSpace(playerInfo.WhatsAppNum))
            {
                fuiOtherPlayer.WhatsAppControl.selectedIndex = (int)EWhatsAppState.noBind;
                fuiOtherPlayer.WhatsApp.text = PersonalLanguageId.NoBind;
            }
            else
            {
                fuiOtherPlayer.WhatsAppControl.selectedIndex = (int)EWhatsAppState.haveBind;
                fuiOtherPlayer.WhatsApp.text = playerInfo.WhatsAppNum;
            }

            // A Pic equal to the player's id as text means the avatar is fetched by id through
            // PhotoManagerComponent. Any other value names a built-in icon.
            if (playerInfo.BaseInfo.Pic.Equals(playerInfo.BaseInfo.Id.ToString()))
            {
                PhotoManagerComponent.Instance.GetPhoto(playerInfo.BaseInfo.Id,
                    fuiOtherPlayer.PlayerIcon.PlayerIcon.playerIcon.playerIcon);
            }
            else
            {
                fuiOtherPlayer.PlayerIcon.PlayerIcon.playerIcon.playerIcon.url =
                    PlayerHelper.GetIcon(playerInfo.BaseInfo.Pic);
            }

            fuiOtherPlayer.PlayerName.text = playerInfo.BaseInfo.Name;
            fuiOtherPlayer.LV.text = "Lv:" + LvUpHelper.GetPlayerLv(playerInfo.BaseInfo.Exp).ToString();

            // Below max level the bar shows the GetLvProgress value. At or above max level it
            // switches to the max page, shows Max and fills to 100.
            if (LvUpHelper.GetPlayerLv(playerInfo.BaseInfo.Exp) < LvUpHelper.GetMaxLv())
            {
                fuiOtherPlayer.LV_Progress.maxControl.selectedIndex = 0;
                fuiOtherPlayer.LV_Progress.self.value =
                    LvUpHelper.GetLvProgress(playerInfo.BaseInfo.Exp);
            }
            else
            {
                fuiOtherPlayer.LV_Progress.maxControl.selectedIndex = 1;
                fuiOtherPlayer.LV_Progress.maxTitle.text = "Max";
                fuiOtherPlayer.LV_Progress.self.value = 100;
            }

            GoldHelper.SetGold(fuiOtherPlayer.Gold, playerInfo.Gold);
            fuiOtherPlayer.idText.text = playerInfo.BaseInfo.Id.ToString();
            fuiOtherPlayer.StateInput.text = playerInfo.SignCode;
            SetFriendInfo();
            // PlayerType is cast to EPlayerType for both the live page and the frame. Through
            // GetIconKuang, any type other than Normal gets a frame named after the type, and
            // HeadFrame is ignored.
            SetLive((EPlayerType)playerInfo.BaseInfo.PlayerType, playerInfo.YouTubeUrl);
            fuiOtherPlayer.PlayerIcon.VIP.Visible = (playerInfo.BaseInfo.Vip > 0);
            fuiOtherPlayer.PlayerIcon.VIP.VipLv_Text.text = playerInfo.BaseInfo.Vip.ToString();
            fuiOtherPlayer.PlayerIcon.PlayerIcon.iconKuang.url = PlayerHelper.GetIconKuang((EPlayerType)playerInfo.BaseInfo.PlayerType, playerInfo.BaseInfo.HeadFrame);
            // The records go through PersonalDetailsHelper and then to the game-life component,
            // which selects the first game. That component needs at least one record.
            GameLifeComponent.SetTabData(PersonalDetailsHelper.CalculatePlayerRecordData(playerInfo.PlayerRecord));
        }

        /// <summary>
        /// FriendState and BlacklistState are used directly as controller indexes. For a friend
        /// (FriendState 2), Postion picks the status: 0 is offline with the last offline time, 1 is
        /// lobby, and above 1 gives the room and desk from GetInGameInfo. For anyone else, only
        /// online versus offline is shown, with no location.
        /// </summary>
        private void SetFriendInfo()
        {
            fuiOtherPlayer.FriendState.selectedIndex = playerInfo.FriendState;
            fuiOtherPlayer.BlackControl.selectedIndex = playerInfo.BlacklistState;
            if (playerInfo.FriendState == 2)
            {
                if (playerInfo.BaseInfo.Postion == 0)
                {
                    fuiOtherPlayer.state.selectedIndex = 1;
                    fuiOtherPlayer.RoomInfo.text =
                        Friend_Helper.GetOffLineTime(playerInfo.BaseInfo.OfflineTimeStamp);
                }

                if (playerInfo.BaseInfo.Postion == 1)
                {
                    fuiOtherPlayer.state.selectedIndex = 0;
                    fuiOtherPlayer.RoomInfo.text = FriendLanguageId.Lobby;
                }

                if (playerInfo.BaseInfo.Postion > 1)
                {
                    fuiOtherPlayer.state.selectedIndex = 0;
                    fuiOtherPlayer.RoomInfo.text = OtherPlayerHelper.GetInGameInfo(playerInfo.BaseInfo.Postion);
                }
                // This return keeps the non-friend branch below from overwriting a friend's
                // status.
                return;
            }
            if (playerInfo.BaseInfo.Postion == 0)
            {
                fuiOtherPlayer.state.selectedIndex = 1;
                fuiOtherPlayer.RoomInfo.text = Friend_Helper.GetOffLineTime(playerInfo.BaseInfo.OfflineTimeStamp);
                return;
            }
            fuiOtherPlayer.state.selectedIndex = 0;
            fuiOtherPlayer.RoomInfo.text = FriendLanguageId.OnLine;
        }

        public void RefreshBalckState(int state)
        {
            // The controller and the stored state are both set from the state argument.
            fuiOtherPlayer.BlackControl.selectedIndex = state;
            // playerInfo is null before the first Show and after Dispose, so in those cases only
            // the controller is set.
            if (playerInfo != null)
            {
                playerInfo.BlacklistState = state;
            }
        }

        public void RefreshAddFriendState()
        {
            // Only the controller moves to index 1. playerInfo.FriendState keeps the value from
            // Show until the next Show.
            fuiOtherPlayer.FriendState.selectedIndex = 1;
        }

        private void OnClickGiveGiftButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIGiveGiftSureComponent>().ShowView(playerInfo.BaseInfo);
        }

        private void OnClickCopyLiveButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ETModel.Game.Scene.GetComponent<ETModel.PlatformPluginsComponent>().Copy(fuiOtherPlayer.Url.text);
            FUITipComponent.Instance.ShowView(TipLanguageId.CopySucceed);
        }

        public void OnClickReportButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIReportComponent>().Init(playerInfo.BaseInfo.Id);
        }

        private void OnClickCopyButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ETModel.Game.Scene.GetComponent<ETModel.PlatformPluginsComponent>().Copy(fuiOtherPlayer.idText.text);
            FUITipComponent.Instance.ShowView(TipLanguageId.CopySucceed);
        }

        /// <summary>
        /// For a friend (FriendState 2), confirming calls RequestRemoveFriend with true as the
        /// second argument. For anyone else, confirming sends an add-to-blacklist request. In both
        /// cases the BlacklistState check runs when the dialog is confirmed, so a change made by
        /// RefreshBalckState in the meantime is seen. State 1 only shows a tip.
        /// </summary>
        private void OnClickBlackButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (playerInfo.FriendState == 2)
            {
                FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.AddBlackListTip(playerInfo.BaseInfo.Name),
                    null, delegate
                    {
                        if (playerInfo.BlacklistState == 1)
                        {
                            FUITipComponent.Instance.ShowView(TipLanguageId.InSelfBlack);
                        }
                        else
                        {
                            Friend_Helper.RequestRemoveFriend(playerInfo.BaseInfo, true);
                        }
                    }, true);
                return;
            }
            FUIDialogComponent.Instance.ShowQueueCancelSure(DialogLanguageId.AddBlackListTip(playerInfo.BaseInfo.Name),
                null, delegate
                {
                    if (playerInfo.BlacklistState == 1)
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.InSelfBlack);
                    }
                    else
                    {
                        Friend_Helper.RequestAddBlackListAsync(playerInfo.BaseInfo).Coroutine();
                    }
                }, true);
        }

        private void OnClickAddFriendButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Friend_Helper.RequestApplyAddFriendAsync(playerInfo.BaseInfo.Id).Coroutine();
        }

        /// <summary>
        /// The window hides itself, and the rank and give-gift windows where they exist, before the
        /// chat view opens on this player.
        /// </summary>
        private void OnClickChatButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Hide();
            Game.Scene.GetComponent<FUIRankComponent>()?.Hide();
            Game.Scene.GetComponent<FUIGiveGiftComponent>()?.Hide();
            Game.Scene.GetComponent<FUIChatComponent>()?.JumpView(playerInfo.BaseInfo);
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();
            // The IsDisposed guard makes a second Dispose do nothing, and playerInfo is cleared
            // after base disposal.
            playerInfo = null;
        }

        public override void SetBaseWindow()
        {
            // Passes the view's BaseWindow object to the base class overload.
            SetBaseWindow(fuiOtherPlayer.BaseWindow);
        }
    }
}
