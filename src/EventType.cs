/*
 * Event handlers for the gift view: hiding does nothing, a gold change refreshes the shown player
 * gold, and showing opens the view.
 */
using ETModel;
using FairyGUI;

namespace ETHotfix
{
	[Event("HideView_GiveGift")]
	public class HideView_GiveGiftEvent : AEvent
	{
		public override void Run()
		{
		}
	}
	
	[Event("RefreshGold")]
	public class RefreshGold_GiveGiftEvent: AEvent<long, bool>
	{
		public override void Run(long goldNum, bool isFromTable)
		{
			// Both arguments are ignored, and the null-conditional call skips the refresh when no
			// gift view component is registered.
			Game.Scene.GetComponent<FUIGiveGiftComponent>()?.RefreshPlayerGold();
		}
	}
	
	[Event("ShowView_GiveGift")]
	public class ShowView_GiveGiftEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIGiveGiftComponent>().Show();
		}
	}
}
