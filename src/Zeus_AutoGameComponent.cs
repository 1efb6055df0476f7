/*
 * Starts Zeus auto play from five auto buttons in the bottom menu. A click first tries to enter
 * the "Slots_Spin" lock and checks that the main view's state machine is not running; if either
 * check fails, the auto view just closes. Otherwise the click reads the button's data as a type,
 * clears the Ai component's outcome stop conditions, sets the conditions for that type, starts the
 * Ai and records the choice on the main view.
 */
using ETModel;

namespace ETHotfix
{
    public class Zeus_AutoGameComponent : Component
    {
        FUIZeusMain Main;
        public void Awake()
        {
            // The parent must be the FUIZeusMain view. All five buttons share one handler and are
            // told apart only by their data value.
            Main = GetParent<FUIZeusMain>();
            Main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton);
            Main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }

        private void OnClickAutoButton(FairyGUI.EventContext context)
        {
            bool lockState = Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin",100);
            if(!lockState)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>().CloseAIView();
                return;
            }

            if(Game.Scene.GetComponent<FUIZeusMainComponent>().FSMComponent.isRunState)
            {
                Game.Scene.GetComponent<FUIZeusMainComponent>().CloseAIView();
                return;
            }

            var Ai_Component = Game.Scene.GetComponent<FUIZeusMainComponent>().Ai_Component;
            // The button data must parse as an integer, or Convert.ToInt32 throws. The handler
            // covers -1, 0 and positive values; any other negative value starts nothing but still
            // closes the view.
            int Type = System.Convert.ToInt32(((FairyGUI.GObject)context.sender).data.ToString());
            Ai_Component.SetOpenState("BigWin", false);
            Ai_Component.SetOpenState("Win", false);
            Ai_Component.SetOpenState("Lose", false);
            Ai_Component.SetOpenState("Jp", false);
            if (Type <= 0)
            {
                // With -1, neither the special-game nor the turn-count condition is active, and
                // true is passed as the first SetAutoGameInfo flag.
                if (Type == -1)
                {
                    Ai_Component.SetOpenState("SpecialGame", false);
                    Ai_Component.SetOpenState("TurnCount", false);
                    Ai_Component.StartAi();
                    Game.Scene.GetComponent<FUIZeusMainComponent>().SetAutoGameInfo(true, Type, false);
                }
                // With 0, the special-game condition is enabled and true is passed as the third
                // flag instead.
                if (Type == 0)
                {
                    Ai_Component.SetOpenState("SpecialGame", true);
                    Ai_Component.SetOpenState("TurnCount", false);
                    Ai_Component.StartAi();
                    Game.Scene.GetComponent<FUIZeusMainComponent>().SetAutoGameInfo(false, Type, true);
                }
            }
            else
            {
                // A positive type becomes the TurnCount target, so data "50" sets a target of 50
                // with only that condition enabled.
                Ai_Component.SetOpenState("SpecialGame", false);
                Ai_Component.SetOpenState("TurnCount", true);
                Ai_Component.SetTarget("TurnCount", Type);
                Ai_Component.StartAi();
                Game.Scene.GetComponent<FUIZeusMainComponent>().SetAutoGameInfo(false, Type, false);
            }
            Game.Scene.GetComponent<FUIZeusMainComponent>().CloseAIView();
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
