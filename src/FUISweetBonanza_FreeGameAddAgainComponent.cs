/*
 * Shows a non-modal banner when free spins are added during free play. ShowView opens it and plays
 * its t0 transition. After 2000 ms, with no input taken, it sets the main FSM back to
 * FreeGame_State and hides itself.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_FreeGameAddAgainComponentAwakeSystem : AwakeSystem<FUISweetBonanza_FreeGameAddAgainComponent>
    {
        public override void Awake(FUISweetBonanza_FreeGameAddAgainComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUISweetBonanza_FreeGameAddAgainComponent : WindowComponent
    {
        private FUISweetBonanza_FreeGameAddAgain Main;
        
        /// <summary>
        /// Looked up from the main component on first use and cached after that. The main component
        /// must exist by then.
        /// </summary>
        private SlotsSweetBonanzaMainFSMComponent FSMComponent;
        
        public void Awake()
        {
            CreateView();
            Main.t0.ignoreEngineTimeScale = false;
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            
            Main = FUISweetBonanza_FreeGameAddAgain.CreateInstance();
            Main.Name = ("SweetBonanza_FreeGameAddAgain");
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            IsModel = false;
            fuiComponent.Add(Main, false);
        }
        
        public void ShowView()
        {
            Show();
        
            // Started without awaiting, so ShowView returns straight away.
            AutoHide().Coroutine();
        }
        
        private async ETVoid AutoHide()
        {
            Main.t0.Play();
            await SlotsHelper.WaitUntilCancel(2000);
            SendEvent();
        }
        
        private void SendEvent()
        { 
            if (FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().FSMComponent;
            }

            // The state is set before Hide runs.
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
