using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// On "RefreshIcon", redraws the main view's own-player info; the passed info is unused.
    /// </summary>
    [Event("RefreshIcon")]
    public class RefreshIcon_MmjlEvent : AEvent<UserInfo>
	{
		public override void Run(UserInfo info)
		{
            Game.Scene.GetComponent<FUIMainViewComponent>()?.UpdateSelfInfo();
        }
    }
}
