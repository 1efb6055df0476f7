/*
 * Runs the in-game toolbar and its slide-out menu. The parameterless Awake creates and registers a
 * new view. The other Awake wraps a view supplied by the caller, shows the key-collect button with
 * its red dot and effect, and allows the menu. Both then bind every button through SetView; most
 * handlers play the click sound, act and close the menu. isCanOpen gates the menu, slots
 * change-table and rank buttons, which show the change-table tip instead while it is false.
 */
using System.Collections.Generic;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIInGameToolComponentAwakeSystem : AwakeSystem<FUIInGameToolComponent>
    {
        public override void Awake(FUIInGameToolComponent self)
        {
            self.Awake();
        }
    }
    
    [ObjectSystem]
    public class FUIInGameToolComponent_1AwakeSystem : AwakeSystem<FUIInGameToolComponent, FUIInGameTool>
    {
        public override void Awake(FUIInGameToolComponent self, FUIInGameTool a)
        {
            self.Awake(a);
        }
    }

    public class FUIInGameToolComponent : Component
    {
        private FUIInGameTool fuiInGameTool;
        private GoWrapper Wrapper;

        /// <summary>
        /// Page indices of the game controller: 0 for mmjl, 1 for slots.
        /// </summary>
        private enum EGame
        {
            mmjl,
            slots,
        }

        /// <summary>
        /// Indices of PosControl: 0 is closed, 1 is open.
        /// </summary>
        private enum EPosControl
        {
            close,
            open,
        }

        /// <summary>
        /// Stays false on the parameterless Awake path until SetIsCanOpen(true) is called, so the
        /// gated buttons only show the tip there.
        /// </summary>
        private bool isCanOpen;
        public void Awake()
        {
            CreateView();
            SetView();
        }

        public void Awake(FUIInGameTool gameTool)
        {
            fuiInGameTool = gameTool;
            fuiInGameTool.Btn_collect.Visible = true;
            RefreshCollectKeyRedDotState(ActivityInfoComponent.Instance.IsCollecyKeyRedDot());
            isCanOpen = true;
            SetView();
            SetEffect();
        }

        /// <summary>
        /// Loads the effect GameObject and hosts it inside the collect button through a GoWrapper;
        /// Dispose later destroys the wrapped object.
        /// </summary>
        private void SetEffect()
        {
            GameObject obj = SlotsHelper.GetEffectAsset("keycollect_effect");
            Wrapper = new GoWrapper(obj);
            fuiInGameTool.Btn_collect.effect.SetNativeObject(Wrapper);
        }

        private void SetView()
        {
            // Only "MMJL_Game" selects the mmjl page; every other scene shows the slots page.
            fuiInGameTool.game.selectedIndex = Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene == "MMJL_Game" ? (int)EGame.mmjl : (int)EGame.slots;
            fuiInGameTool.quitGame_Button.onClick.Add(OnClickQuitGame);
            fuiInGameTool.shop_Button.onClick.Add(OnClickOpenShop);
            fuiInGameTool.close_Button.onClick.Add(OnClickCloseButton);
            fuiInGameTool.changTable_Button.onClick.Add(OnClickChangeTableButton);
            fuiInGameTool.open_Button.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
            });
            fuiInGameTool.help_Button.onClick.Add(OnClickHelpButton);
            fuiInGameTool.setting_Button.onClick.Add(OnClickSettingButton);
            fuiInGameTool.Btn_chat.self.onClick.Add(OnClickChatButton);
            fuiInGameTool.Btn_collect.self.onClick.Add(OnClickCollectKeyButton);
            BindSlotsEvent();
        }

        private void BindSlotsEvent()
        {
            fuiInGameTool.Btn_menu.onClick.Add(OnClickBtn_Menu);
            fuiInGameTool.Slots_Menu.Btn_GameSetting.onClick.Add(OnClickSettingButton);
            fuiInGameTool.Slots_Menu.returnButton.onClick.Add(OnClickQuitGame);
            fuiInGameTool.Slots_Menu.Btn_KeFu.onClick.Add(OnClickKeFuButton);
            fuiInGameTool.Btn_Slots_ChangeTable.onClick.Add(OnClickSlotsChangeTableButton);
            fuiInGameTool.Btn_Rank.onClick.Add(OnClickRankButton);
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            fuiInGameTool = FUIInGameTool.CreateInstance();
            fuiInGameTool.Name = "##InGameTool";
            fuiInGameTool.MakeFullScreen();
            fuiInGameTool.self.sortingOrder = 6;

            fuiComponent.Add(fuiInGameTool, true);
        }

        /// <summary>
        /// Toggles the menu between open and closed. While opening is blocked, it shows the
        /// change-table tip and forces the menu closed.
        /// </summary>
        private void OnClickBtn_Menu()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (isCanOpen)
            {
                if (fuiInGameTool.PosControl.selectedIndex == (int)EPosControl.close)
                {
                    Open();
                }
                else
                {
                    Close();
                }
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.Tip_ChangTable);
                Close();
            }
        }

        private void OnClickSlotsChangeTableButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (isCanOpen)
            {
                Close();
                InGameToolHelper.ChangTable();
            }
            else
            {
                Close();
                FUITipComponent.Instance.ShowView(TipLanguageId.Tip_ChangTable);
            }
        }

        private void OnClickRankButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (isCanOpen)
            {
                // The scene name without "_Game" must name an EServerGameId member, or Enum.Parse
                // throws. Its number is the game id passed to the rank view.
                var game = Game.Scene.GetComponent<GameSceneComponent>().CurrentGameScene.Replace("_Game","");
                int oppGameID = (int) System.Enum.Parse(typeof(EServerGameId), game);
                Game.Scene.GetComponent<FUIRankComponent>().JumpShow(oppGameID);
                Close();
            }
            else
            {
                Close();
                FUITipComponent.Instance.ShowView(TipLanguageId.Tip_ChangTable);
            }
        }

        /// <summary>
        /// Blocking also closes an open menu at once; allowing leaves the menu as it is.
        /// </summary>
        public void SetIsCanOpen(bool iscan)
        {
            isCanOpen = iscan;
            if(!iscan)
                Close();
        }

        public void Open()
        {
            fuiInGameTool.PosControl.selectedIndex = (int)EPosControl.open;
        }

        public void Close()
        {
            fuiInGameTool.PosControl.selectedIndex = (int)EPosControl.close;
        }


        private void RemoveView()
        {
            Game.Scene.GetComponent<FUIComponent>().Remove("##InGameTool");
        }


        private void OnClickQuitGame()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            InGameToolHelper.LeaveGame();
        }

        private void OnClickOpenShop()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Shop");
            Close();
        }

        private void OnClickCloseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Close();
        }

        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<GameSceneComponent>().OpenBaiKe();
            Close();
        }

        private void OnClickChangeTableButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            InGameToolHelper.ChangTable();
            Close();
        }

        private void OnClickKeFuButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            ETModel.ApplicationHelper.OpenUrl(WebConfigComponent.Instance.WebConfig.FaceBookUrl);
            Close();
        }

        private void OnClickSettingButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.EventSystem.Run("ShowView_Setting");
            Close();
        }

        public void OnClickChatButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIChatComponent>().Show();
        }

        public void OnClickCollectKeyButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUICollectKeyMainComponent>().Show();
        }

        /// <summary>
        /// The red-dot controllers use index 1 to show the dot and 0 to hide it.
        /// </summary>
        public void RefrshRedDotState(bool isHave)
        {
            fuiInGameTool.Btn_chat.red.selectedIndex = isHave ? 1 : 0;
        }

        public void RefreshRedPackerRedDotState(bool isHaveRedPacker)
        {
            fuiInGameTool.Btn_chat.RedPackerTips.selectedIndex = isHaveRedPacker ? 1:0;
        }

        public void RefreshCollectKeyRedDotState(bool isHaveRedPacker)
        {
            fuiInGameTool.Btn_collect.red.selectedIndex = isHaveRedPacker ? 1 : 0;
        }


        /// <summary>
        /// Destroys the wrapped effect object, then removes the view by the "##InGameTool" name
        /// used in CreateView.
        /// </summary>
        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            if (Wrapper != null)
            {
                UnityEngine.Object.Destroy(Wrapper.wrapTarget);
            }

            Wrapper = null;
            
            RemoveView();
            base.Dispose();
        }
    }
}
