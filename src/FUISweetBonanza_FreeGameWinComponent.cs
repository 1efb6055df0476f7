/*
 * Shows a window at the end of free spins with the total win and the number of spins. ShowView
 * counts the gold text up from 0 over 2 s and plays the show transition. After 1500 ms, replay
 * goes straight to GamePlayBackFinished_State, while live play waits for a click on the skip
 * button. The click switches the main view to normal mode, plays the exit transition, and after
 * 500 ms starts the main-game music, sets FreeGameFinish_State and hides.
 */
using DG.Tweening;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUISweetBonanza_FreeGameWinComponentAwakeSystem : AwakeSystem<FUISweetBonanza_FreeGameWinComponent>
    {
        public override void Awake(FUISweetBonanza_FreeGameWinComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUISweetBonanza_FreeGameWinComponent : WindowComponent
    {
        private FUISweetBonanza_FreeGameWin Main;

        private SlotsSweetBonanzaMainFSMComponent FSMComponent;
        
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
            
            Main = FUISweetBonanza_FreeGameWin.CreateInstance();
            Main.Name = ("SweetBonanza_FreeGameWin");
            Main.MakeFullScreenAndCenter();
            Window = Main.AddComponent<FUIWindowComponent>();
            SortingOrder = 5;
            IsAnim = false;
            fuiComponent.Add(Main, false);
        }
        
        public void ShowView(long gold, int totalCount)
        {
            MusicSoundComponent.Instance.PlaySound("sound_sweet_freescroll", 1);
            // Skipping stays off until DelayExcute enables it in live play.
            isCanClickSkip = false;
            Main.Main.Gold.text = "";
            double baseScore = 0;
            // Counts linearly from 0 to gold over 2 s, writing each step's double value with
            // ToCommasNumber.
            DOTween.To(() => baseScore,
                    value => { Main.Main.Gold.text = value.ToCommasNumber(); },
                    (double)gold, 2f)
                .SetEase(Ease.Linear);
            Main.Main.total_count_Text.text = totalCount.ToString();
            
            Show();

            DelayExcute().Coroutine();
        }
        
        private async ETVoid DelayExcute()
        {
            Main.show.Play();
            MusicSoundComponent.Instance.PlayMusic("bg_sweet_freeGameTip");
            await SlotsHelper.WaitUntilCancel(1500);
            // In replay the state is set 2000 ms after the show began, without going through the
            // exit transition.
            if (Game.Scene.GetComponent<SlotsGamePlayBackComponent>() != null)
            {
                await SlotsHelper.WaitUntilCancel(500);
                if (FSMComponent == null)
                {
                    FSMComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().FSMComponent;
                }

                FSMComponent.SetState(FSMComponent.GamePlayBackFinished_State);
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
            DelayEnterNormal().Coroutine();
        }
        
        private async ETVoid DelayEnterNormal()
        {
            // SetNormal is called before the exit transition starts, so the main view has already
            // switched by the time this window leaves.
            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().SetNormal();
            Main.exit.Play();
            await SlotsHelper.WaitUntilCancel(500);
            SendEvent();
        }
        
        private void SendEvent()
        {
            MusicSoundComponent.Instance.PlayMusic("bg_sweet_mainGame");
            if (FSMComponent == null)
            {
                FSMComponent = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().FSMComponent;
            }

            // FreeGameFinish_State is set before Hide runs.
            FSMComponent.SetState(FSMComponent.FreeGameFinish_State);
            Hide();
        }
    }
}
