using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// On "SpeakingFromSelf", passes the total volume to the main view, skipped if absent.
    /// </summary>
    [Event("SpeakingFromSelf")]
    public class SpeakingFromSelf_MmjlEvent : AEvent<int>
	{
		public override void Run(int totalVolume)
        {
            Game.Scene.GetComponent<FUIMainViewComponent>()?.SpeakingFromSelf(totalVolume);
        }
	}
}
