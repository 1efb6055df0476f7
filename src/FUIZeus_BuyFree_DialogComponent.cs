/*
 * Shows a dialog with a gold amount and Sure and Cancel buttons. ShowView stores the confirm
 * action, fills the amount and shows the dialog. Sure plays its sound, runs that action and hides;
 * Cancel plays its own sound and only hides.
 */
using FairyGUI;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_BuyFree_DialogComponentAwakeSystem : AwakeSystem<FUIZeus_BuyFree_DialogComponent>
    {
        public override void Awake(FUIZeus_BuyFree_DialogComponent self)
        {
            self.Awake();
        }
    }

    public class FUIZeus_BuyFree_DialogComponent : WindowComponent
    {
        private FUIZeus_BuyFree_Dialog fuiDialog;
        /// <summary>
        /// Each ShowView call replaces this, so Sure always runs the action from the latest call,
        /// and a null action is skipped.
        /// </summary>
        private Action sure;

        public void Awake()
        {
            CreateView();
            fuiDialog.Btn_Cancel.onClick.Add(() => 
            {
                MusicSoundComponent.Instance.PlaySound("sound_zeus_click_cancelbuy");
                Hide();
            });
            fuiDialog.Btn_Sure.onClick.Add(() => 
            {
                MusicSoundComponent.Instance.PlaySound("sound_zeus_click_buy");
                // The action runs before Hide, while the dialog is still showing.
                sure?.Invoke();
                Hide();
            });
        }

        private void CreateView()
        {
            FUIComponent uIManagerComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiDialog = FUIZeus_BuyFree_Dialog.CreateInstance();
            fuiDialog.Name = "Zeus_BuyFree_Dialog";
            fuiDialog.MakeFullScreenAndCenter();
            Window = fuiDialog.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            uIManagerComponent.Add(fuiDialog, false);
        }

        public void ShowView(Action action,long gold)
        {
            sure = action;
            fuiDialog.Gold.text = GoldHelper.ToAbbreviationNumber(gold,true);
            Show();
        }
    }
}
