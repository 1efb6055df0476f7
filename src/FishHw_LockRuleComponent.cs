/*
 * Runs a lock-rule help window that the player can switch off. Awake builds the FairyGUI view and
 * registers it with FUIComponent. Show opens the window only when the player's level reaches the
 * Lw_LockRule limit and the "LwGame_LockTip" preference is not set. Closing saves the checkbox
 * state to that preference, so once it is saved as true, Show no longer opens the window.
 */
using FairyGUI;
using Spine;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FishHw_LockRuleComponentAwakeSystem : AwakeSystem<FishHw_LockRuleComponent>
    {
        public override void Awake(FishHw_LockRuleComponent self)
        {
            self.Awake();
        }
    }
    public class FishHw_LockRuleComponent : Window_Help
    {
        private FUIFishLockRule_Hw fuiFish_LockRule;

        public void Awake()
        {
            CreateView();
            fuiFish_LockRule.Btn_Select.onChanged.Add(OnClickSelectButton);
        }

        void CreateView()
        {
            FUIComponent uiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiFish_LockRule = FUIFishLockRule_Hw.CreateInstance();
            fuiFish_LockRule.Name = "FishLockRule_Hw";
            fuiFish_LockRule.MakeFullScreenAndCenter();
            Window = fuiFish_LockRule.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            uiComponent.Add(fuiFish_LockRule);
        }

        public override void Show()
        {
            // Both checks must pass; otherwise Show does nothing and base.Show is skipped.
            if (LvUpHelper.GetPlayerLv() >= LvUpHelper.GetLimitLv(EPlayerLevelLimitFunction.Lw_LockRule) && !Game.Scene.GetComponent<PlayerPrefsComponent>().Load<bool>("LwGame_LockTip"))
            {

                // The checkbox is cleared on every showing, so the saved value reflects only the
                // choice made in this viewing.
                fuiFish_LockRule.Btn_Select.selected = false;
                base.Show();
            }
          
        }

        public override void OnCloseButtonClick()
        {
            // Persists the checkbox as the opt-out flag that Show reads; a cleared box keeps the
            // window eligible next time.
            Game.Scene.GetComponent<PlayerPrefsComponent>().Save("LwGame_LockTip", fuiFish_LockRule.Btn_Select.selected);
            base.OnCloseButtonClick();
        }

        /// <summary>
        /// Only plays the click sound; the checkbox value is read when the window closes, not here.
        /// </summary>
        void OnClickSelectButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();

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
            SetBaseWindow(fuiFish_LockRule.BaseWindow);
        }
    }
}
