/*
 * Starts auto-play from the five auto buttons in the bottom menu. Every button runs one handler,
 * which reads a count from the button's data and sets the AI's stop conditions from it before
 * starting the AI.
 */
using UnityEngine;

namespace ETHotfix
{
    public class StarLightPrincess_AutoGameComponent : Component
    {
        private FUIStarLightPrincessMain Main;

        public void Awake()
        {
            Main = GetParent<FUIStarLightPrincessMain>();

            //绑定自动游戏
            Main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }

        private void OnClickAutoButton(FairyGUI.EventContext context)
        {
            // If the spin lock can't be taken or a spin is running, the auto list is closed and
            // nothing starts.
            if (!Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100)
                || Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().FSMComponent.isRunState)
            {
                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().CloseAIView();
                return;
            }

            AiComponent ai = Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().Ai_Component;

            var data = ((FairyGUI.GObject)context.sender).data;
            // The count comes from the button's data as text, e.g. "10"; a value that is not an
            // integer makes Convert.ToInt32 throw.
            int count = System.Convert.ToInt32(data.ToString());

            // These four conditions are switched off on every start; only SpecialGame and
            // TurnCount depend on the count.
            ai.SetOpenState("BigWin", false);
            ai.SetOpenState("Win", false);
            ai.SetOpenState("Lose", false);
            ai.SetOpenState("Jp", false);

            if (count <= 0)
            {
                // -1 runs with neither SpecialGame nor TurnCount on; 0 runs until a special game.
                // A count below -1 starts nothing and only closes the view.
                if (count == -1)
                {
                    ai.SetOpenState("SpecialGame", false);
                    ai.SetOpenState("TurnCount", false);
                    ai.StartAi();

                    Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().SetAutoGameInfo(true, count, false);
                }

                if (count == 0)
                {
                    ai.SetOpenState("SpecialGame", true);
                    ai.SetOpenState("TurnCount", false);
                    ai.StartAi();

                    Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().SetAutoGameInfo(false, count, true);
                }
            }
            else
            {
                // A positive count stops after that many turns, e.g. 10 sets a TurnCount target of
                // 10.
                ai.SetOpenState("SpecialGame", false);
                ai.SetOpenState("TurnCount", true);
                ai.SetTarget("TurnCount", count);
                ai.StartAi();

                Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().SetAutoGameInfo(false, count, false);
            }

            Game.Scene.GetComponent<FUIStarLightPrincessMainComponent>().CloseAIView();
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            base.Dispose();
        }
    }
}
