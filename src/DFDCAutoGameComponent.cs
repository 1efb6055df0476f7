/*
 * Turns a tap on one of five auto-play buttons into an auto-spin setup for the AI. The awake
 * system calls Awake, which takes the parent main view and binds every button to one shared
 * handler. The handler reads the spin count from the tapped button's data and clears the win, lose
 * and jackpot stop conditions. It then picks a mode from the count, starts the AI, reports the
 * mode to the main component and closes the auto menu. If the spin lock cannot be entered or the
 * state machine is running, the handler only closes the menu.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class DFDCAutoGameComponentAwakSystem:AwakeSystem<DFDCAutoGameComponent>
    {
        public override void Awake(DFDCAutoGameComponent self)
        {
            self.Awake();
        }
    }
    public class DFDCAutoGameComponent:  Component
    {
        private FUIDFDCMain main;

        public  void Awake()
        {
            main = GetParent<FUIDFDCMain>();

            // The five buttons differ only by the value stored in their data field, which the
            // handler parses as the auto count.
            main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }

        private void OnClickAutoButton(FairyGUI.EventContext context)
        {
            // Because of the ||, isRunState is read only after Enter has succeeded; either
            // blocking case leaves the AI configuration untouched.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) ||Game.Scene.GetComponent<FUIDFDCMainComponent>().FSMComponent.isRunState)
            {
                Game.Scene.GetComponent<FUIDFDCMainComponent>().CloseAIView();
                return;
            }

            AiComponent ai = Game.Scene.GetComponent<FUIDFDCMainComponent>().Ai_Component;
            // Each button must carry data that converts to an integer; null data or non-numeric
            // text makes this line throw before anything is set.
            int autoCount = Convert.ToInt32(((context.sender as FairyGUI.GObject).data.ToString()));
            // These four conditions are closed on every path, so the branches below differ only in
            // SpecialGame, TurnCount and the arguments passed to SetAutoGameInfo.
            ai.SetOpenState(AutoType.BigWin.ToString(), false);
            ai.SetOpenState(AutoType.Win.ToString(), false);
            ai.SetOpenState(AutoType.Lose.ToString(), false);
            ai.SetOpenState(AutoType.Jp.ToString(), false);

            // -1 opens neither SpecialGame nor TurnCount and passes true as the first argument; 0
            // opens SpecialGame only; a positive count opens TurnCount with that target, e.g. data
            // "50" sets the target to 50. Any other negative value configures nothing and only
            // closes the menu.
            if (autoCount <= 0)
            {
                if (autoCount == -1)
                {
                    ai.SetOpenState(AutoType.SpecialGame.ToString(), false);
                    ai.SetOpenState(AutoType.TurnCount.ToString(), false);
                    ai.StartAi();
                    Game.Scene.GetComponent<FUIDFDCMainComponent>().SetAutoGameInfo(true, autoCount);
                }

                if (autoCount == 0)
                {
                    ai.SetOpenState(AutoType.SpecialGame.ToString(), true);
                    ai.SetOpenState(AutoType.TurnCount.ToString(), false);
                    ai.StartAi();
                    Game.Scene.GetComponent<FUIDFDCMainComponent>().SetAutoGameInfo(false, autoCount,true);
                }
            }
            else
            {
                ai.SetOpenState(AutoType.SpecialGame.ToString(), false);
                ai.SetOpenState(AutoType.TurnCount.ToString(), true);
                ai.SetTarget(AutoType.TurnCount.ToString(), autoCount);
                ai.StartAi();
                Game.Scene.GetComponent<FUIDFDCMainComponent>().SetAutoGameInfo(false, autoCount);
            }


            // On every path this runs after StartAi.
            Game.Scene.GetComponent<FUIDFDCMainComponent>().CloseAIView();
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
