/*
 * Turns a click on one of the five auto-play buttons of the bottom menu into an auto-play run.
 * Awake finds the buttons through its FUIFFFMain parent and binds them all to one handler, which
 * tells them apart only by the data on the clicked object. The handler uses the scene's
 * FUIFFFMainComponent for the running state, the auto-play settings and the on-screen auto-game
 * info, and closes the AI view on every path.
 */
using FairyGUI;
using ETModel;

namespace ETHotfix
{
    [ObjectSystem]
    public class FFFAutoGameComponenttAwakeSystem : AwakeSystem<FFFAutoGameComponent>
    {
        public override void Awake(FFFAutoGameComponent self)
        {
            self.Awake();
        }
    }
    /// <summary>
    /// AUTO
    /// </summary>
    public class FFFAutoGameComponent : Component
    {
        private FUIFFFMain main;
        public void Awake()
        {
            // GetParent requires this component to sit under an FUIFFFMain; with one shared
            // handler, each button's turn count must live in its data.
            main = GetParent<FUIFFFMain>();
            main.Slots_BottomMenu.AutoList.Btn_Auto1.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto2.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto3.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto4.onClick.Add(OnClickAutoButton);
            main.Slots_BottomMenu.AutoList.Btn_Auto5.onClick.Add(OnClickAutoButton);
        }
        
        /// <summary>
        ///  目前只有默认的5个AI按钮可以点击
        /// </summary>
        private void OnClickAutoButton(EventContext context)
        {
            // A click is refused when Enter on the Slots_Spin lock, called with 100, returns
            // false, or while the state machine reports a running state; the view is still closed.
            if( !Game.Scene.GetComponent<MutexLockComponent>().Enter("Slots_Spin", 100) || Game.Scene.GetComponent<FUIFFFMainComponent>().FSMComponent.isRunState)
            {
                Game.Scene.GetComponent<FUIFFFMainComponent>().CloseAIView();
                return;
            }
            
            var Ai = Game.Scene.GetComponent<FUIFFFMainComponent>().Ai_Component;

            // The data is turned into text and parsed, so non-integer data throws here; a value
            // below -1 matches no branch below and starts nothing, yet still closes the view.
            var times = System.Convert.ToInt32(((GObject)context.sender).data.ToString());

            Ai.SetOpenState("BigWin", false);
            Ai.SetOpenState("Win", false);
            Ai.SetOpenState("Lose", false);
            Ai.SetOpenState("Jp", false);
            //-1代表无限 0特色
            if (times <= 0)
            {
                if (times == -1)
                {
                    Ai.SetOpenState("SpecialGame", false);
                    Ai.SetOpenState("TurnCount", false);
                    Ai.StartAi();
                    Game.Scene.GetComponent<FUIFFFMainComponent>().SetAutoGameInfo(true, times);
                }

                if (times == 0)
                {
                    Ai.SetOpenState("SpecialGame", true);
                    Ai.SetOpenState("TurnCount", false);
                    Ai.StartAi();
                    Game.Scene.GetComponent<FUIFFFMainComponent>().SetAutoGameInfo(false, times, true);
                }
                
            }
            else
            {
                Ai.SetOpenState("SpecialGame", false);
                Ai.SetOpenState("TurnCount", true);
                // For a positive value such as 20, TurnCount is opened with target 20 before
                // starting, and the info shows 20 with the infinite flag false.
                Ai.SetTarget("TurnCount", times);
                Ai.StartAi();
                Game.Scene.GetComponent<FUIFFFMainComponent>().SetAutoGameInfo(false, times);
            }
            
          
            
            Game.Scene.GetComponent<FUIFFFMainComponent>().CloseAIView();
        }

        public override void Dispose()
        {
            if(this.IsDisposed)
                return;

            base.Dispose();
        }
    }
}
