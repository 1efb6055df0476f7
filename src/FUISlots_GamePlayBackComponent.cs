/*
 * Runs the full-screen playback overlay. Awake creates the view, registers it with FUIComponent
 * under Name at sorting order 25, and wires the close and see-again buttons. SetData fills the
 * player header, either with real or with anonymous details, then hides see-again and loops the
 * REC transition. Finished reveals see-again. Clicking it restarts SlotsGamePlayBackComponent and
 * then the game view chosen by CurrentGame. Dispose removes the view by Name.
 */
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISlots_GamePlayBackComponentAwakeSystem : AwakeSystem<FUISlots_GamePlayBackComponent>
    {
        public override void Awake(FUISlots_GamePlayBackComponent self)
        {
            self.Awake();
        }
    }

    public class FUISlots_GamePlayBackComponent : Component
    {
        public FUISlots_GamePlayBack Main;
        /// <summary>
        /// Used both when the view is added and in RemoveView, so the two must stay equal.
        /// </summary>
        public const string Name = "Slots_GamePlayBack";

        /// <summary>
        /// Set by SetData; RePlay matches it against fixed scene strings, and any other value does
        /// nothing.
        /// </summary>
        public string CurrentGame;
        public void Awake()
        {
            CreateView();
            Main.self.sortingOrder = 25;
            Main.closeButton.onClick.Add(OnClickCloseButton);
            Main.Btn_SeeAgain.onClick.Add(OnClickSeeAgainButton);
        }

        private void CreateView()
        {
            var component = Game.Scene.GetComponent<FUIComponent>();
            Main = FUISlots_GamePlayBack.CreateInstance();
            Main.Name = Name;
            Main.MakeFullScreenAndCenter();
            component.Add(Main, true);
        }


        public void SetData(M_Role_Show_Info playerInfo, string gameScene)
        {
            CurrentGame = gameScene;
            // Real details are shown when PlayerState is 0 or the player is the current user;
            // anyone else is shown as anonymous.
            if (playerInfo.PlayerState == 0 || playerInfo.Id == UserInfoComponent.Instance.UserInfo.NPlayerId)//如果是不隐藏用户
            {
                Main.PlayeName.text = playerInfo.Name;
                // When Pic equals the id as text, for example Id 1234 and Pic "1234", the photo is
                // fetched by id; any other Pic is turned into an icon URL.
                if (playerInfo.Pic.Equals(playerInfo.Id.ToString()))
                {
                    PhotoManagerComponent.Instance.GetPhoto(playerInfo.Id, Main.PlayerIcon.playerIcon.playerIcon);
                }
                else
                {
                    Main.PlayerIcon.playerIcon.playerIcon.url = PlayerHelper.GetIcon(playerInfo.Pic);
                }

                // Index 0 when Vip is above zero and 1 otherwise; the anonymous branch always uses
                // 1 and leaves the VIP text untouched.
                Main.PlayerIcon.VIPState.selectedIndex = playerInfo.Vip > 0 ? 0 : 1;
                Main.PlayerIcon.VIP.VipLv_Text.text = playerInfo.Vip.ToString();
                Main.PlayerIcon.iconKuang.url = PlayerHelper.GetIconKuang((EPlayerType)playerInfo.PlayerType, playerInfo.HeadFrame);
            }
            else
            {
                Main.PlayerIcon.VIPState.selectedIndex = 1;
                Main.PlayeName.text = TipLanguageId.Text_HideInfoPlayer;//设置匿名
                Main.PlayerIcon.playerIcon.playerIcon.url = PlayerHelper.GetAnonymIcon();
                Main.PlayerIcon.iconKuang.url = PlayerHelper.GetAnonymIconKuang();
            }
            Main.SeeAgain.visible = false;
            // A times value of -1 loops the transition until it is stopped.
            Main.Play_REC.Play(-1,0,null);
        }

        public void Finished()
        {
            Main.SeeAgain.visible = true;
        }

        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove(Name);
        }

        private void OnClickCloseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Closing goes through InGameToolHelper.ChangTable; the view itself is removed only
            // when this component is disposed.
            InGameToolHelper.ChangTable();
        }

        private void OnClickSeeAgainButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Main.SeeAgain.visible = false;
            // The playback data is restarted before the game view is told to begin playback again.
            Game.Scene.GetComponent<SlotsGamePlayBackComponent>().RePlay();
            RePlay();
        }

        private void RePlay()
        {
            // Every case follows the same steps: if the game's main component exists, hide its
            // free-game win view, restart playback and switch to that game's music. The win
            // component is expected to exist whenever the main one does.
            switch (CurrentGame)
            {
                case "Slots_Zeus_Game":
                    {
                        if (Game.Scene.GetComponent<FUIZeusMainComponent>() != null)
                        {
                            Game.Scene.GetComponent<FUIZeus_FreeGameWinComponent>().Hide();
                            Game.Scene.GetComponent<FUIZeusMainComponent>().BeginGamePlayBack();
                            MusicSoundComponent.Instance.PlayMusic("bg_zeus_mainGame");
                        }
                    }
                    break;
                case "Slots_StarLightPrincess_Game":
                    {
                        if (Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>() != null)
                        {
                            Game.Scene.GetComponent<FUIStarLightPrincess_FreeGameWinComponent>().Hide();
                            Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().BeginGamePlayBack();
                            MusicSoundComponent.Instance.PlayMusic("bg_stpr_mainGame");
                        }
                    }
                    break;
                case "Slots_SweetBonanza_Game":
                    {
                        if (Game.Scene.GetComponent<FUISweetBonanzaMainComponent>() != null)
                        {
                            Game.Scene.GetComponent<FUISweetBonanza_FreeGameWinComponent>().Hide();
                            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().BeginGamePlayBack();
                            MusicSoundComponent.Instance.PlayMusic("bg_sweet_mainGame");
                        }
                    }
                    break;
                case "Slots_Gatot_Game":
                    {
                        if (Game.Scene.GetComponent<FUIGatotMainComponent>() != null)
                        {
                            Game.Scene.GetComponent<FUIGatot_FreeGameWinComponent>().Hide();
                            Game.Scene.GetComponent<FUIGatotMainComponent>().BeginGamePlayBack();
                            MusicSoundComponent.Instance.PlayMusic("bg_gatot_mainGame");
                        }
                    }
                    break;
                case "Slots_Mahjong_Game":
                    {
                        if (Game.Scene.GetComponent<FUIMahjong_MainComponent>() != null)
                        {
                            Game.Scene.GetComponent<FUIMahjong_FreeGameWinComponent>().Hide();
                            Game.Scene.GetComponent<FUIMahjong_MainComponent>().BeginGamePlayBack();
                            MusicSoundComponent.Instance.PlayMusic("bg_mahjong_main_game");
                        }
                    }
                    break;
            }
        }
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            // The view is removed after the base dispose, by the same Name it was registered
            // under.
            RemoveView();
        }
    }
}
