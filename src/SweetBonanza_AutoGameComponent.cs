/*
 * Handles the auto-game count buttons. The awake system calls Awake, which wires five buttons to
 * one click handler, and the handler reads the chosen count from the clicked button's data. A
 * click is refused when the Slots_Spin mutex can't be entered or a spin is running. Otherwise the
 * handler clears the BigWin, Win, Lose and Jp conditions, sets SpecialGame and TurnCount from the
 * count, starts the AI and closes the view.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class SweetBonanza_AutoGameComponentAwakeSystem : AwakeSystem<SweetBonanza_AutoGameComponent>
    {
        public override void Awake(SweetBonanza_AutoGameComponent self)
        {
            self.Awake();
        }
    }
    
    /// <summary>
    /// 选择自动游戏的次数
    /// </summary>
    public class SweetBonanza_AutoGameComponent: Component
    {
        private FUISweetBonanzaMain Main;

        public void Awake()
        {
            Main = GetParent<FUISweetBonanzaMain>();
            Main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }
        
        private void OnClickAutoButton(EventContext context)
        {    
            // Both guards close the AI view and return, so no AI settings change while a spin
            // runs.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) ||
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().FSMComponent.isRunState)
            {
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().CloseAIView();
                return;
            }
            var ai = Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().Ai_Component;
            // The count comes from the button's data string. -1 runs with neither SpecialGame nor
            // TurnCount on; 0 turns SpecialGame on; a positive value such as 20 sets that as the
            // TurnCount target.
            int times = Convert.ToInt32(((GObject) context.sender).data.ToString());
            ai.SetOpenState("BigWin", false);
            ai.SetOpenState("Win", false);
            ai.SetOpenState("Lose", false);
            ai.SetOpenState("Jp", false);
            // Negative values other than -1 start nothing, but the view is still closed below.
            if (times <= 0)
            {
                if (times == -1)
                {
                    ai.SetOpenState("SpecialGame", false);
                    ai.SetOpenState("TurnCount", false);
                    ai.StartAi();
                    Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().SetAutoGameInfo(true, times, false);
                }

                if (times == 0)
                {
                    ai.SetOpenState("SpecialGame", true);
                    ai.SetOpenState("TurnCount", false);
                    ai.StartAi();
                    Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().SetAutoGameInfo(false, times, true);
                }
            }
            else
            {
                ai.SetOpenState("SpecialGame", false);
                ai.SetOpenState("TurnCount", true);
                ai.SetTarget("TurnCount", times);
                ai.StartAi();
                Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().SetAutoGameInfo(false, times, false);
            }
            Game.Scene.GetComponent<FUISweetBonanzaMainComponent>().CloseAIView();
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
