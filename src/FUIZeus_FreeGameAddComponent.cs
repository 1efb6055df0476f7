/*
 * Shows a free-spin popup with "+5" or "+15". With isAdd true, DelayHide plays show, loop and hide
 * on a timer, then moves the FSM to FreeGame_State and hides. With isAdd false, the tip appears,
 * and after show and loop the popup either waits for a skip click or, during playback, continues
 * on its own. Both of those routes end in DelayEnterFree, which plays hide, transfer 0 and the
 * enter-free music before the FSM moves to FreeGame_State and the popup hides.
 */
using ETModel;
using DG.Tweening;
using FairyGUI;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_FreeGameAddComponentAwakeSystem : AwakeSystem<FUIZeus_FreeGameAddComponent>
    {
        public override void Awake(FUIZeus_FreeGameAddComponent self)
        {
            self.Awake();
        }
    }

    public class FUIZeus_FreeGameAddComponent : WindowComponent
    {
        private FUIZeus_FreeGameAdd Main;
        /// <summary>
        /// Looked up from the main component the first time a sequence needs it, then reused.
        /// </summary>
        private SlotsZeusMainFSMComponent FSMComponent;
        private bool isCanClickSkip;

        public void Awake()
        {
            CreateView();
            Main.Btn_Skin.self.onClick.Add(OnClickSkipButton);
            Main.show.ignoreEngineTimeScale = false;
            Main.loop.ignoreEngineTimeScale = false;
            Main.hide.ignoreEngineTimeScale = false;
        }

        private void CreateView()
        {
            FUIComponent uIManagerComponent = Game.Scene.GetComponent<FUIComponent>();
            Main = FUIZeus_FreeGameAdd.CreateInstance();
            Main.Name = "Zeus_FreeGameAdd";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            SortingOrder = 5;
            uIManagerComponent.Add(Main, false);
        }

        public void ShowView(bool isAdd)
        {
            // Reset on each show, so a click is ignored until DelayExcute enables it.
            isCanClickSkip= false;
            Main.Times.text = isAdd ? "+5" : "+15";
            if(!isAdd)
            {
                DelayExcute().Coroutine();
            }
            else
            {
                DelayHide().Coroutine();
            }
            // The tip shows only for the "+15" popup.
            Main.tip.visible = !isAdd;
            Show();
        }

        private void OnClickSkipButton()
        {
            if (!isCanClickSkip)
                return; 
            
            isCanClickSkip = false;
            DelayEnterFree().Coroutine();
        }

        private async ETVoid DelayEnterFree()
        {
            Main.loop.Stop();
            Main.hide.Play();
            // The transfer starts 300 ms into the hide transition, and the FSM switches 600 ms
            // after that.
            await SlotsHelper.WaitUntilCancel(300);
            Game.Scene.GetComponent<FUIZeusMainComponent>().PlayTransfer(0);
            MusicSoundComponent.Instance.PlayMusic("bg_zeus_enterFree");
            await SlotsHelper.WaitUntilCancel(600);
            if(FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUIZeusMainComponent>().FSMComponent;
            }
            FSMComponent.SetState(FSMComponent.FreeGame_State);
            Hide();
        }

        private async ETVoid DelayExcute()
        {
            Main.show.Play();
            // The loop starts after 1267 ms, once the show transition is over.
            await SlotsHelper.WaitUntilCancel(1267);
            Main.loop.Play(-1, 0f, null);
            // During playback, free play is entered automatically after 1000 ms. Otherwise the
            // popup waits for a click.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                await SlotsHelper.WaitUntilCancel(1000);
                DelayEnterFree().Coroutine();
            }
            else
            {
                isCanClickSkip = true;
            }
        }

        /// <summary>
        /// The "+5" path takes 1267+1000+300 = 2567 ms. It plays no transfer and no music before
        /// switching the FSM.
        /// </summary>
        private async ETVoid DelayHide()
        {
            Main.show.Play();
            await SlotsHelper.WaitUntilCancel(1267);
            Main.loop.Play(-1, 0f, null);
            await SlotsHelper.WaitUntilCancel(1000);
            Main.loop.Stop();
            Main.hide.Play();
            await SlotsHelper.WaitUntilCancel(300);
            if (FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUIZeusMainComponent>().FSMComponent;
            }
            FSMComponent.SetState(FSMComponent.FreeGame_State);
            Hide();
        }

        public override void Dispose()
        {
            if(IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
