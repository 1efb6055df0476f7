using ETModel;
using System.Collections.Generic;
namespace ETHotfix
{
	/// <summary>
	/// On "Mmjl_RunCup", starts the cup view with the given results; the view is expected to exist.
	/// </summary>
	[Event("Mmjl_RunCup")]
	public class RunOver_ShowRunCupView : AEvent<List<int>>
	{
		public override void Run(List<int> cupResult)
		{
            Game.Scene.GetComponent<FUIMmjlRunCupComponent>().InitRunCup(cupResult);
        }
	}
}
