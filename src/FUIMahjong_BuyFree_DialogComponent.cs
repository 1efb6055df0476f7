/*
 * Confirmation dialog for buying free games. ShowView stores a callback, writes the abbreviated
 * gold amount and opens the window. The sure button plays the close sound, runs the stored
 * callback and hides; cancel plays the same sound and only hides.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    
    [ObjectSystem]
    public class FUIMahjong_BuyFree_DialogComponentAwakeSystem : AwakeSystem<FUIMahjong_BuyFree_DialogComponent>
    {
        public override void Awake(FUIMahjong_BuyFree_DialogComponent self)
        {
            self.Awake();
        }
    }

    public class FUIMahjong_BuyFree_DialogComponent : WindowComponent
    {
        private FUIMahjong_BuyFree_Dialog fuiDialog;

        /// <summary>
        /// Replaced on every ShowView, so a confirmation runs only the callback from the latest
        /// call; a null callback is skipped.
        /// </summary>
        private Action sure;
        
        public void Awake()
        {
            CreateView();
            
            fuiDialog.Btn_Cancel.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlaySound("sound_mahjong_window_close");
                Hide();
            });
            
            fuiDialog.Btn_Sure.onClick.Add(() =>
            {
                MusicSoundComponent.Instance.PlaySound("sound_mahjong_window_close");
                sure?.Invoke();
                Hide();
            });
        }
        
        private void CreateView()
        {
            var fuiComponent = Game.Scene.GetComponent<FUIComponent>();

            fuiDialog = FUIMahjong_BuyFree_Dialog.CreateInstance();
            fuiDialog.Name = "Mahjong_BuyFree_Dialog";
            fuiDialog.MakeFullScreenAndCenter();

            Window = fuiDialog.AddComponent<FUIWindowComponent>();
            // This dialog opens with the window animation, unlike the other windows in these
            // files.
            IsAnim = true;
            
            fuiComponent.Add(fuiDialog, false);
        }

        public void ShowView(Action action, long gold)
        {
            sure = action;
            fuiDialog.Gold.text = GoldHelper.ToAbbreviationNumber(gold,true);
            Show();
        }
        
        
        public override void Dispose()
        {
            // Second and later Dispose calls return without calling the base again.
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
