using ETModel;
namespace ETHotfix
{
    /// <summary>
    /// On "RefreshName", redraws the main view's own-player info; the passed info is unused.
    /// </summary>
    [Event("RefreshName")]
    public class RefreshName_MmjlEvent : AEvent<UserInfo>
	{
		public override void Run(UserInfo info)
		{
            Game.Scene.GetComponent<FUIMainViewComponent>()?.UpdateSelfInfo();
        }
    }
}
