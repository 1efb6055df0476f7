/*
 * Handles the five auto-play buttons on the bottom menu of the parent FUIGatotMain. A click reads
 * a number from the button's data and turns off the win, big-win, lose and jackpot stop
 * conditions. The number then picks the mode: -1 runs with no turn limit, 0 also stops on a
 * special game, and a positive value sets a turn-count target. Each mode starts the AI and records
 * the mode on FUIGatotMainComponent. Awake reads the parent, so this component must be added under
 * an FUIGatotMain.
 */
using FairyGUI;
using ETModel;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class Gatot_AutoGameComponentAwakeSystem : AwakeSystem<Gatot_AutoGameComponent>
    {
        public override void Awake(Gatot_AutoGameComponent self)
        {
            self.Awake();
        }
    }
    public class Gatot_AutoGameComponent :Component
    {
        private FUIGatotMain Main;
        public void Awake()
        {
            Main = this.GetParent<FUIGatotMain>();
            Main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }

        private void OnClickAutoButton(EventContext context)
        {
            // Enter is tried first, and the check stops there if the lock is not taken. If the
            // lock is not taken or the state machine is running, the view only closes and no mode
            // is set.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || Game.Scene.GetComponent<FUIGatotMainComponent>().FSMComponent.isRunState)
            {
                Game.Scene.GetComponent<FUIGatotMainComponent>().CloseAIView();
                return;
            }

            AiComponent aiComponent = Game.Scene.GetComponent<FUIGatotMainComponent>().Ai_Component;

            // The button data must hold an integer string; non-numeric data makes Convert.ToInt32
            // throw.
            int type =  Convert.ToInt32(((GObject)context.sender).data.ToString());
            aiComponent.SetOpenState("BigWin", false);
            aiComponent.SetOpenState("Win", false);
            aiComponent.SetOpenState("Lose", false);
            aiComponent.SetOpenState("Jp", false);

            if (type <= 0)
            {
                // With -1, neither the special-game nor the turn-count condition is on.
                if (type == -1)
                {
                    aiComponent.SetOpenState("SpecialGame", false);
                    aiComponent.SetOpenState("TurnCount", false);
                    aiComponent.StartAi();
                    Game.Scene.GetComponent<FUIGatotMainComponent>().SetAutoGameInfo(true, type, false);
                }

                // With 0, only the special-game stop condition is on.
                if (type == 0)
                {
                    aiComponent.SetOpenState("SpecialGame", true);
                    aiComponent.SetOpenState("TurnCount", false);
                    aiComponent.StartAi();
                    Game.Scene.GetComponent<FUIGatotMainComponent>().SetAutoGameInfo(false, type, true);
                }
            }
            else
            {
                aiComponent.SetOpenState("SpecialGame", false);
                aiComponent.SetOpenState("TurnCount", true);
                aiComponent.SetTarget("TurnCount", type);
                aiComponent.StartAi();
                Game.Scene.GetComponent<FUIGatotMainComponent>().SetAutoGameInfo(false, type, false);
            }
            Game.Scene.GetComponent<FUIGatotMainComponent>().CloseAIView();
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
