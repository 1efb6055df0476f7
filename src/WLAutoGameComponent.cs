/*
 * Wires the five auto-play buttons to one handler that configures and starts the AI spinner. The
 * handler reads each button's data as a target: -1 runs with no stop conditions, 0 stops on a
 * special game, and a positive number sets a turn count. It refuses to start while the spin mutex
 * cannot be entered or a round is running, and it closes the auto view in every case.
 */
using System;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class WLAutoGameComponentAwakeSystem : AwakeSystem<WLAutoGameComponent>
    {
        public override void Awake(WLAutoGameComponent self)
        {
            self.Awake();
        }
    }

    public class WLAutoGameComponent : Component
    {
        private FUIWLMain main;

        public void Awake()
        {
            main = GetParent<FUIWLMain>();
            main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }


        private void OnClickAutoButton(FairyGUI.EventContext context)
        {
            // Entering the Slots_Spin mutex or finding isRunState true (any state but Idle)
            // cancels the click and only closes the view.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100)||Game.Scene.GetComponent<FUIWLMainComponent>().FSMComponent.isRunState)
            {
                Game.Scene.GetComponent<FUIWLMainComponent>().CloseAIView();
                return;
            }

            var aiComponent = Game.Scene.GetComponent<FUIWLMainComponent>().Ai_Component;
            int targetNum = Convert.ToInt32(((FairyGUI.GObject)context.sender).data.ToString());
            // The four win and loss stop conditions are switched off before the selected mode is
            // set.
            aiComponent.SetOpenState("BigWin", false);
            aiComponent.SetOpenState("Win", false);
            aiComponent.SetOpenState("Lose", false);
            aiComponent.SetOpenState("Jp", false);

            // Values below -1 match neither branch, so no mode is started and the view just
            // closes.
            if (targetNum <= 0)
            {
                if (targetNum == -1)
                {
                    aiComponent.SetOpenState("SpecialGame", false);
                    aiComponent.SetOpenState("TurnCount", false);
                    aiComponent.StartAi();
                    Game.Scene.GetComponent<FUIWLMainComponent>().SetAutoGameInfo(true, targetNum);
                }

                if (targetNum == 0)
                {
                    aiComponent.SetOpenState("SpecialGame", true);
                    aiComponent.SetOpenState("TurnCount", false);
                    aiComponent.StartAi();
                    Game.Scene.GetComponent<FUIWLMainComponent>().SetAutoGameInfo(false, targetNum, true);
                }
            }
            else
            {
                // E.g. button data 50 turns on TurnCount with a target of 50 spins.
                aiComponent.SetOpenState("SpecialGame", false);
                aiComponent.SetOpenState("TurnCount", true);
                aiComponent.SetTarget("TurnCount", targetNum);
                aiComponent.StartAi();
                Game.Scene.GetComponent<FUIWLMainComponent>().SetAutoGameInfo(false, targetNum);
            }

            Game.Scene.GetComponent<FUIWLMainComponent>().CloseAIView();
        }

        /// <summary>
        /// The guard makes a second Dispose call do nothing.
        /// </summary>
        public override void Dispose()
        {
            if (this.IsDisposed)
                return;
            base.Dispose();
        }
    }
}
