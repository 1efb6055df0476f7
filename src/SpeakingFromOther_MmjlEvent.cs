using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// On "SpeakingFromOther", passes the voice info to the main view, skipped if absent.
    /// </summary>
    [Event("SpeakingFromOther")]
    public class SpeakingFromOther_MmjlEvent : AEvent<AgoraInfo>
	{
		public override void Run(AgoraInfo info)
        {
            Game.Scene.GetComponent<FUIMainViewComponent>()?.SpeakingFromOther(info);
        }
	}
}
