/*
 * Calls Ai_Component.UpdateSpeicalGame and shows the free-game selection panel; the
 * WL_2FreeGameHide event later moves the FSM to FreeGame_State.
 */
namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        public class FreeGameTimesSelectState : IState<SlotsWL_2MianFSMComponent>
        {
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                param.Main.Ai_Component.UpdateSpeicalGame();
                Game.Scene.GetComponent<FUIWL_2FreeGameComponent>()?.Show();
            }
        }
    }
}
