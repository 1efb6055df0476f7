/*
 * Binds the five auto-play buttons of the bottom menu to one handler, which configures the AI
 * component and starts it. Each button's data holds an integer choice: a positive number is a
 * fixed count of turns, -1 is unending auto play and 0 is special-game mode. The awake system
 * calls Awake when the component is added, and the parent must be the FUIWL_2Main view.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    [ObjectSystem]
    public class WL_2AutoGameComponentAwakeSystem:AwakeSystem<WL_2AutoGameComponent>
    {
        public override void Awake(WL_2AutoGameComponent self)
        {
            self.Awake();
        }
    }
    
    public class WL_2AutoGameComponent :Component
    {
        private FUIWL_2Main main;

        public void Awake()
        {
            main = GetParent<FUIWL_2Main>();
            
            main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }

        private void OnClickAutoButton(EventContext context)
        {
            AiComponent aiComponent = Game.Scene.GetComponent<FUIWL_2MainComponent>().Ai_Component;
            // The sender's data must be an integer string; otherwise Convert.ToInt32 throws
            // FormatException, and null data throws on ToString.
            int index = Convert.ToInt32(((GObject)context.sender).data.ToString());
            
            //清除所有装填条件
            aiComponent.SetOpenState("BigWin",false);
            aiComponent.SetOpenState("Win",false);
            aiComponent.SetOpenState("Lose",false);
            aiComponent.SetOpenState("Jp",false);
            
            //有限自动
            if (index>0)
            {
                aiComponent.SetOpenState("SpecialGame",false);
                aiComponent.SetOpenState("TurnCount",true);
                aiComponent.SetTarget("TurnCount",index);
                aiComponent.StartAi();
                Game.Scene.GetComponent<FUIWL_2MainComponent>().SetAutoGameInfo(false,index);
            }
            else
            {
                //无线自动
                if (index==-1)
                {
                    aiComponent.SetOpenState("SpecialGame",false);
                    aiComponent.SetOpenState("TurnCount",false);
                    aiComponent.StartAi();
                    Game.Scene.GetComponent<FUIWL_2MainComponent>().SetAutoGameInfo(true,index);
                }
                else if (index==0)
                {
                    aiComponent.SetOpenState("SpecialGame",true);
                    aiComponent.SetOpenState("TurnCount",false);
                    aiComponent.StartAi();
                    Game.Scene.GetComponent<FUIWL_2MainComponent>().SetAutoGameInfo(false,index,true);
                }
            }
            
            // Runs for every choice, including values that matched no branch.
            Game.Scene.GetComponent<FUIWL_2MainComponent>().CloseAIView();
        }

        public override void Dispose()
        {
            // Guards against disposing twice.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
