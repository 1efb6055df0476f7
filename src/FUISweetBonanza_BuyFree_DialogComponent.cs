/*
 * Shows a confirmation dialog for buying free spins. ShowView stores the confirm callback, shows
 * the price in abbreviated form and opens the window. Sure plays the click sound, runs the
 * callback and hides; Cancel hides without calling it.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_BuyFree_DialogComponentAwakeSystem : AwakeSystem<FUISweetBonanza_BuyFree_DialogComponent>
    {
        public override void Awake(FUISweetBonanza_BuyFree_DialogComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUISweetBonanza_BuyFree_DialogComponent : WindowComponent
    {
        private FUISweetBonanza_BuyFree_Dialog fuiDialog;

        /// <summary>
        /// Set by each ShowView and kept until the next call replaces it.
        /// </summary>
        private System.Action sure;

        public void Awake()
        {
            CreateView();

            fuiDialog.main.Btn_Cancel.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                Hide();
            });
            
            fuiDialog.main.Btn_Sure.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlayButtonClickSound();
                // The callback runs before Hide, while the dialog is still open.
                sure?.Invoke();
                Hide();
            });
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            fuiDialog = FUISweetBonanza_BuyFree_Dialog.CreateInstance();
            fuiDialog.Name = ("SweetBonanza_BuyFree_Dialog");
            fuiDialog.MakeFullScreenAndCenter();
            Window = fuiDialog.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            fuiComponent.Add(fuiDialog, false);
        }

        public void ShowView(System.Action action, long gold)
        {
            sure = action;
            fuiDialog.main.Gold.text = gold.ToAbbreviationNumber(true);

            Show();
        }
    }

}
