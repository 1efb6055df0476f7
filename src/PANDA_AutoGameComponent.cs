/*
 * Hooks the five auto-play buttons to one handler. The handler reads a turn count from the clicked
 * button's data and sets up the AI component. BigWin, Win, Lose and Jp are switched off every
 * time. -1 leaves both SpecialGame and TurnCount off, 0 turns SpecialGame on, and a positive count
 * turns TurnCount on with that target. The auto-play view then closes.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class PANDA_AutoGameComponentAwakeSystem : AwakeSystem<PANDA_AutoGameComponent>
    {
        public override void Awake(PANDA_AutoGameComponent self)
        {
            self.Awake();
        }
    }
    public class PANDA_AutoGameComponent : Component
    {
        private FUIPANDAMain main;
        public void Awake()
        {
            main = this.GetParent<FUIPANDAMain>();
            main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickButton);
        }

        private void OnClickButton(EventContext context)
        {
            AiComponent component = Game.Scene.GetComponent<FUIPANDAMainComponent>().Ai_Component;
            // The button's data must be text that Convert.ToInt32 can parse. Values below -1 match
            // no branch, but the view still closes.
            int TurnCount = System.Convert.ToInt32(((GObject)context.sender).data.ToString());
            component.SetOpenState("BigWin", false);
            component.SetOpenState("Win", false);
            component.SetOpenState("Lose", false);
            component.SetOpenState("Jp", false);

            if (TurnCount <= 0)
            {
                if (TurnCount == -1)
                {
                    component.SetOpenState("SpecialGame", false);
                    component.SetOpenState("TurnCount", false);
                    component.StartAi();
                    Game.Scene.GetComponent<FUIPANDAMainComponent>().SetAutoGameInfo(true, TurnCount);
                }
                if (TurnCount == 0)
                {
                    component.SetOpenState("SpecialGame", true);
                    component.SetOpenState("TurnCount", false);
                    component.StartAi();
                    Game.Scene.GetComponent<FUIPANDAMainComponent>().SetAutoGameInfo(false, TurnCount,true);
                }

            }
            else
            {
                component.SetOpenState("SpecialGame", false);
                component.SetOpenState("TurnCount", true);
                component.SetTarget("TurnCount", TurnCount);
                component.StartAi();
                Game.Scene.GetComponent<FUIPANDAMainComponent>().SetAutoGameInfo(false, TurnCount);
            }
            Game.Scene.GetComponent<FUIPANDAMainComponent>().CloseAIView();
        }

        public override void Dispose()
        {

            if (this.IsDisposed)
                return;
            base.Dispose();
           
        }
    }
}
