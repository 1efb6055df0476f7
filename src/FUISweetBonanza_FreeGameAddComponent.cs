/*
 * Shows a window announcing the free-spins award, drawn at sorting order 5. ShowView plays the
 * show transition and tip music. After 1500 ms, replay waits 1000 ms more and leaves by itself,
 * while live play enables the skip button so the player's click leaves it. Leaving plays the exit
 * transition, waits 500 ms, starts the free-game music, sets the main FSM to FreeGame_State and
 * hides.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_FreeGameAddComponentAwakeSystem : AwakeSystem<FUISweetBonanza_FreeGameAddComponent>
    {
        public override void Awake(FUISweetBonanza_FreeGameAddComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUISweetBonanza_FreeGameAddComponent : WindowComponent
    {
        private FUISweetBonanza_FreeGameAdd Main;
        
        private SlotsSweetBonanzaMainFSMComponent FSMComponent;

        /// <summary>
        /// False until the show has run for 1500 ms in live play. Cleared on the first accepted
        /// click, so the exit runs once.
        /// </summary>
        private bool isCanClickSkip = false;
        
        public void Awake()
        {
            CreateView();
            Main.Btn_Skin.self.onClick.Add(OnClickSkipButton);
            Main.show.ignoreEngineTimeScale = false;
            Main.exit.ignoreEngineTimeScale = false;
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            
            Main = FUISweetBonanza_FreeGameAdd.CreateInstance();
            Main.Name = ("SweetBonanza_FreeGameAdd");
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = false;
            fuiComponent.Add(Main, false);
        }
        
        public void ShowView()
        {
            // Reset before showing, so clicks on a reused window do nothing until DelayExcute
            // enables them.
            isCanClickSkip = false;
            Show();
            
            DelayExcute().Coroutine();
        }
        
        private async ETVoid DelayExcute()
        {
            Main.show.Play();
            MusicSoundComponent.Instance.PlayMusic("bg_sweet_freeGameTip");
            await SlotsHelper.WaitUntilCancel(1500);
            // A SlotsGamePlayBackComponent in the scene means replay, where no click is waited
            // for.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                await SlotsHelper.WaitUntilCancel(1000);
                DelayEnterFree().Coroutine();
                return;
            }
            isCanClickSkip = true;

        }
        
        private void OnClickSkipButton()
        {
            if (!isCanClickSkip)
            {
                return;
            }

            isCanClickSkip = false;
            DelayEnterFree().Coroutine();
        }
        
        private async ETVoid DelayEnterFree()
        {
            Main.exit.Play();
            await SlotsHelper.WaitUntilCancel(500);
            SendEvent();
        }
        
        private void SendEvent()
        {
            MusicSoundComponent.Instance.PlayMusic("bg_sweet_freeGame");
            if (FSMComponent == null)
            {
                // Cached after the first lookup. The main component must exist at this point.
                FSMComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().FSMComponent;
            }

            FSMComponent.SetState(FSMComponent.FreeGame_State);
            Hide();
        }
        

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
