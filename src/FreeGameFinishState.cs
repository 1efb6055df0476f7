/*
 * Entered through the WL_2FreeGameFinsh event after the free-game run. It clears the free-game
 * flag and counters, restores normal symbols and re-arms the Auto begin control if auto play is
 * still active. It then hands off to Finish_State, which credits ScoreWin.
 */
namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        public class FreeGameFinishState : IState<SlotsWL_2MianFSMComponent>
        {
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                param.IsInFreeGame = false;
                param.TotalFreeGameCount = 0;
                param.FreeGameUseNum = 0;
                param.Main.SetNormalSymbol();
                param.Main.ExitFreeGame();
                if (param.Main.isAutoStart&&param.Main.Ai_Component.AiRunning)
                {
                    param.Main.SetBeginControl(E_Slots_BeginState.Auto);
                }
                param.SetState(param.Finish_State);
                MusicSoundComponent.Instance.PlayMusic("bg_wl_2main");
            }
        }
    }
}
