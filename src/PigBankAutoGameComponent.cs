/*
 * Wires the five auto-play buttons of the parent PigBank main view to one click handler. The
 * handler reads a spin count from the clicked button's data and uses it to configure the shared AI
 * component before starting auto play. Clicks are rejected when the "Slots_Spin" mutex cannot be
 * entered or the slot state machine is mid-run. In every case the AI selection view is closed at
 * the end.
 */
using System;
using FairyGUI;

namespace ETHotfix
{
    public class PigBankAutoGameComponent: Component
    {
        private FUIPigBank_Main main;

        public void Awake()
        {
            // The buttons come from the parent view, so Awake must run after this component is
            // attached to a FUIPigBank_Main.
            main = GetParent<FUIPigBank_Main>();
            main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickButton);
        }

        private void OnClickButton(EventContext context)
        {
            // Enter is tried first and isRunState is checked only when it succeeds; either guard
            // closes the AI view without starting anything.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || Game.Scene.GetComponent<FUIPigBankMainComponent>().FSMComponent.isRunState)
            {
                Game.Scene.GetComponent<FUIPigBankMainComponent>().CloseAIView();
                return;
            }

            AiComponent aiComponent = Game.Scene.GetComponent<FUIPigBankMainComponent>().Ai_Component;
            // The button data holds the count as text: -1 means endless, 0 means run until a
            // special game, and a positive value is a fixed spin count (data "50" sets the
            // TurnCount target to 50).
            int count = Convert.ToInt32(((GObject)context.sender).data.ToString());
            // The win, lose and jackpot stop conditions are cleared on every choice, so only the
            // mode-specific conditions set below stay active.
            aiComponent.SetOpenState("BigWin", false);
            aiComponent.SetOpenState("Win", false);
            aiComponent.SetOpenState("Lose", false);
            aiComponent.SetOpenState("Jp", false);
            // A negative count other than -1 matches neither inner branch, so no AI starts and
            // only the view is closed.
            if (count <= 0)
            {
                //无限
                if (count == -1)
                {
                    aiComponent.SetOpenState("SpecialGame", false);
                    aiComponent.SetOpenState("TurnCount", false);
                    aiComponent.StartAi();
                    Game.Scene.GetComponent<FUIPigBankMainComponent>().SetAutoGameInfo(true, count, false);
                }

                //特殊游戏
                if (count == 0)
                {
                    aiComponent.SetOpenState("SpecialGame", true);
                    aiComponent.SetOpenState("TurnCount", false);
                    aiComponent.StartAi();
                    Game.Scene.GetComponent<FUIPigBankMainComponent>().SetAutoGameInfo(false, count, true);
                }
            }
            else
            {
                //正常
                aiComponent.SetOpenState("SpecialGame", false);
                aiComponent.SetOpenState("TurnCount", true);
                aiComponent.SetTarget("TurnCount", count);
                aiComponent.StartAi();
                Game.Scene.GetComponent<FUIPigBankMainComponent>().SetAutoGameInfo(false, count, false);
            }

            Game.Scene.GetComponent<FUIPigBankMainComponent>().CloseAIView();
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
