/*
 * Starts the jackpot pick. The JP panel plays its win effect on the items in its stored result
 * list, and each HongBao index from the spin result is hidden on the reels.
 */
namespace ETHotfix
{
    public partial class SlotsWL_2MianFSMComponent
    {
        public class JPGameState : IState<SlotsWL_2MianFSMComponent>
        {
            public override void Enter(SlotsWL_2MianFSMComponent param)
            {
                param.Main.WL_2JpMain.PlayWin();
                
                for (int i = 0; i < param.SlotsWLResult.HongBao.Count; i++)
                {
                    param.Main.SlotsScrollComponent.SetHongBaoHideByIndex(param.SlotsWLResult.HongBao[i]);
                }
            }
        }
    }
}
