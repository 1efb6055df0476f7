/*
 * Shows a confirmation dialog with an abbreviated gold cost. ShowView stores the confirm callback
 * and displays the window. The confirm button runs that callback and then hides the window, while
 * cancel only hides it.
 */
using ETModel;
using FairyGUI;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIStarLightPrincess_BuyFree_DialogComponentAwakeSystem : AwakeSystem<FUIStarLightPrincess_BuyFree_DialogComponent>
    {
        public override void Awake(FUIStarLightPrincess_BuyFree_DialogComponent self)
        {
            self.Awake();
        }
    }


    public class FUIStarLightPrincess_BuyFree_DialogComponent : WindowComponent
    {
        private FUIStarLightPrincess_BuyFree_Dialog fuiDialog;
        /// <summary>
        /// Kept from the last ShowView and never cleared, so each confirm runs the action supplied
        /// most recently.
        /// </summary>
        private Action sure;
        public void Awake()
        {
            CreateView();


            fuiDialog.Btn_Cancel.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();

                Hide();
            });

            fuiDialog.Btn_Sure.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                // The callback runs before Hide, while the dialog is still showing.
                sure?.Invoke();
                Hide();
            });
        }
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            fuiDialog = FUIStarLightPrincess_BuyFree_Dialog.CreateInstance();
            fuiDialog.Name = "StarLightPrincess_BuyFree_Dialog";
            fuiDialog.MakeFullScreenAndCenter();

            this.Window = fuiDialog.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(fuiDialog, false);
        }

        /// <summary>
        /// Must be called before each display, because the callback and the cost label are set only
        /// here.
        /// </summary>
        public  void ShowView(Action action, long gold)
        {
            sure = action;
            fuiDialog.Gold.text = GoldHelper.ToAbbreviationNumber(gold, true);
            base.Show();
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
