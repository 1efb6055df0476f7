/*
 * Wires the five auto-play buttons of the bottom menu to a single handler. The handler reads a
 * count from the clicked button's data and uses it to set the AI component's stop conditions. The
 * parent must be an FUIMahjong_Main, because Awake reads the button list from it.
 */
using ETModel;
using FairyGUI;
using System;

namespace ETHotfix
{
    [ObjectSystem]
    public class Mahjong_AutoGameComponentAwakeSystem : AwakeSystem<Mahjong_AutoGameComponent>
    {
        public override void Awake(Mahjong_AutoGameComponent self)
        {
            self.Awake();
        }
    }

    /// <summary>
    /// Slots_AutoGameComponent
    /// </summary>
    public class Mahjong_AutoGameComponent : Component
    {
        FUIMahjong_Main Main;
        public void Awake()
        {
            Main = this.GetParent<FUIMahjong_Main>();
            Main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton); 
            Main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }

        /// <summary>
        /// The click is refused, and the AI picker closed, when the "Slots_Spin" mutex can't be
        /// entered or a spin is running. isRunState is true whenever the state machine is outside
        /// Idle.
        /// </summary>
        void OnClickAutoButton(EventContext context)
        {
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || Game.Scene.GetComponent<FUIMahjong_MainComponent>().FSMComponent.isRunState)
            {
                
                Game.Scene.GetComponent<FUIMahjong_MainComponent>().CloseAIView();
                return;
            }
            AiComponent AiComponent = Game.Scene.GetComponent<FUIMahjong_MainComponent>().Ai_Component;
            // The button's data must hold an integer string; Convert.ToInt32 throws on non-numeric
            // text.
            int count = Convert.ToInt32(((GObject)context.sender).data.ToString());
            // All four outcome conditions are switched off first, so only the conditions set below
            // stay active.
            AiComponent.SetOpenState("BigWin", false);
            AiComponent.SetOpenState("Win", false);
            AiComponent.SetOpenState("Lose", false);
            AiComponent.SetOpenState("Jp", false);
            // There are three modes. -1 runs with no stop condition and passes true as the first
            // SetAutoGameInfo flag. 0 turns on SpecialGame and passes true as the last flag. A
            // positive count turns on TurnCount with that target; for example, 10 sets a TurnCount
            // target of 10. Any other negative count starts nothing, but the picker still closes.
            if (count <= 0)
            {
                if (count == -1)
                {
                    AiComponent.SetOpenState("SpecialGame", false);
                    AiComponent.SetOpenState("TurnCount", false);
                    AiComponent.StartAi();
                    Game.Scene.GetComponent<FUIMahjong_MainComponent>().SetAutoGameInfo(true, count, false);
                }
                if (count == 0)
                {
                    AiComponent.SetOpenState("SpecialGame", true);
                    AiComponent.SetOpenState("TurnCount", false);
                    AiComponent.StartAi();
                    Game.Scene.GetComponent<FUIMahjong_MainComponent>().SetAutoGameInfo(false, count, true);
                }
            }
            else
            {
                AiComponent.SetOpenState("SpecialGame", false);
                AiComponent.SetOpenState("TurnCount", true);
                AiComponent.SetTarget("TurnCount", count);
                AiComponent.StartAi();
                
                Game.Scene.GetComponent<FUIMahjong_MainComponent>().SetAutoGameInfo(false, count, false);
            }
            Game.Scene.GetComponent<FUIMahjong_MainComponent>().CloseAIView();
        }

        public override void Dispose()
        {
            if (IsDisposed) return;
            base.Dispose();

        }
    }
}
