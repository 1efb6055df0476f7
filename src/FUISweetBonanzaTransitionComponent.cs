/*
 * Shows a full-screen, non-modal transition window that plays an instantiated particle effect
 * while the game switches into free spins. Show starts the music and effect and launches
 * DelayHide. DelayHide calls SetFree on the main component at 600 ms, hides the effect and window
 * at 1500 ms, and then calls EnterFree. This component owns the instantiated effect GameObject and
 * destroys it on Dispose.
 */
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanzaTransitionComponentAwakeSystem : AwakeSystem<FUISweetBonanzaTransitionComponent>
    {
        public override void Awake(FUISweetBonanzaTransitionComponent self)
        {
            self.Awake();
        }
    }
    public class FUISweetBonanzaTransitionComponent : WindowComponent
    {
        private FUISweetBonanzaTransition Main;
        public ParticleSystem particleSystem_1;
        private GoWrapper Wrapper_1;
        public void Awake()
        {
            CreateView();
            // SetParticle needs Main from CreateView, because it attaches the effect to
            // Main.effect.
            SetParticle();
        }

        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUISweetBonanzaTransition.CreateInstance();
            Main.Name = ("SweetBonanzaTransition");
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            IsModel = false;
            fuiComponent.Add(Main, false);
        }
        
        private void SetParticle()
        {
            // Instantiates a copy of the loaded prefab, so this window owns its own GameObject,
            // which Dispose later destroys through the wrapper.
            GameObject ob = UnityEngine.Object.Instantiate(ETModel.Game.Scene.GetComponent<ETModel.ResourcesComponent>().GetAsset("slots_sweetbonanza/effect.unity3d", "vfx_zhuanchang") as GameObject);
            
            particleSystem_1 = ob.gameObject.GetComponent<ParticleSystem>();
            Wrapper_1 = new GoWrapper(ob);
            
            Main.effect.SetNativeObject(Wrapper_1);
        }
        
        public override void Show() 
        {
            MusicSoundComponent.Instance.PlayMusic("bg_sweet_transition");
            Main.effect.visible = true;
            // Started without awaiting, so base.Show runs at once and the delays count from this
            // call.
            DelayHide().Coroutine();
            base.Show();
        }
        
        private async ETVoid DelayHide()
        {
            await SlotsHelper.WaitUntilCancel(600);
            // The null-conditional calls skip the mode switch if the main component is absent.
            // SetFree runs while the transition is still on screen, and EnterFree runs only after
            // it has hidden.
            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.SetFree();
            await SlotsHelper.WaitUntilCancel(900);
            Main.effect.visible = false;
            Hide();
            
            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>()?.EnterFree();
        }

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }
            base.Dispose();
            if (Wrapper_1 != null)
            {
                // wrapTarget is the GameObject instantiated in SetParticle.
                UnityEngine.Object.Destroy(Wrapper_1.wrapTarget);
            }
            particleSystem_1 = null;
        }
    }
}
