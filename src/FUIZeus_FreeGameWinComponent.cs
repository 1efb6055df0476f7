/*
 * Shows the free-game result with a total gold amount and a count. After the show transition, the
 * loop starts. During playback, the FSM is set to GamePlayBackFinished_State, and the window is
 * not hidden on that path. Otherwise a skip click plays hide, transfer 1 and the exit music, then
 * sets FreeGameFinish_State and hides.
 */
using ETModel;
using DG.Tweening;
using FairyGUI;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIZeus_FreeGameWinComponentAwakeSystem : AwakeSystem<FUIZeus_FreeGameWinComponent>
    {
        public override void Awake(FUIZeus_FreeGameWinComponent self)
        {
            self.Awake();
        }
    }

    public class FUIZeus_FreeGameWinComponent : WindowComponent
    {
        private FUIZeus_FreeGameWin Main;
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
            Main = FUIZeus_FreeGameWin.CreateInstance();
            Main.Name = "Zeus_FreeGameWin";
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            IsAnim = false;
            SortingOrder = 5;
            uIManagerComponent.Add(Main, false);
        }

        public void ShowView(long Gold,int totalCount)
        {
            isCanClickSkip = false;
            // The gold amount is shown in full with comma grouping, not abbreviated.
            Main.Gold.text = GoldHelper.ToCommasNumber(Gold);
            Main.bottom.total_count_Text.text = totalCount.ToString();
            DelayExcute().Coroutine();
            Show();
        }

        private void OnClickSkipButton()
        {
            if(!isCanClickSkip)
                return;

            isCanClickSkip = false;
            // The FSM must be fetched here because DelayEnterMainGame uses the field without
            // looking it up.
            if(FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUIZeusMainComponent>().FSMComponent;
            }
            DelayEnterMainGame().Coroutine();
        }

        private async ETVoid DelayEnterMainGame()
        {
            Main.loop.Stop();
            Main.hide.Play();
            // The transfer starts 300 ms into the hide transition, and the FSM switches 600 ms
            // later.
            await SlotsHelper.WaitUntilCancel(300);
            Game.Scene.GetComponent<FUIZeusMainComponent>().PlayTransfer(1);
            MusicSoundComponent.Instance.PlayMusic("bg_zeus_exitFree");
            await SlotsHelper.WaitUntilCancel(600);
            FSMComponent.SetState(FSMComponent.FreeGameFinish_State);
            Hide();
        }

        private async ETVoid DelayExcute()
        {
            Main.show.Play();
            // Waits 1167 ms for the show transition before starting the loop.
            await SlotsHelper.WaitUntilCancel(1167);
            Main.loop.Play(-1, 0f, null);
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                if (FSMComponent == null)
                {
                    FSMComponent = Game.Scene.GetComponent<FUIZeusMainComponent>().FSMComponent;
                }
                FSMComponent.SetState(FSMComponent.GamePlayBackFinished_State);
            }
            else
            {
                isCanClickSkip = true;
            }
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
