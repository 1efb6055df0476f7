/*
 * Runs on the ShowView_LoginGiftBag event and shows the scene's login gift-bag window.
 */
using ETModel;


namespace ETHotfix
{
    [Event("ShowView_LoginGiftBag")]
	public class ShowView_LoginGiftBagEvent : AEvent
	{
		public override void Run()
		{
            Game.Scene.GetComponent<FUILoginGiftBagComponent>().Show();
		}
	}
}
