/*
 * "Mmjl_Settle" starts the main view's settlement without awaiting it; "Mmjl_Run" runs the
 * roulette result. Both expect their components to exist.
 */
using ETModel;
namespace ETHotfix
{
	[Event("Mmjl_Settle")]
	public class Mmjl_SettleEvent : AEvent
	{
		public override void Run()
		{
            Game.Scene.GetComponent<FUIMainViewComponent>().StartSettle().Coroutine();
		}
	}

    [Event("Mmjl_Run")]
    public class Mmjl_RunEvent : AEvent
    {
        public override void Run()
        {
            Game.Scene.GetComponent<RouletteComponent>().RunResult();
        }
    }
}
