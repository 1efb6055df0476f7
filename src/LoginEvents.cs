/*
 * Maps named UI events to showing the matching login windows, so senders such as the kick handler
 * need no direct reference to those windows.
 */
using DG.Tweening;
using ETModel;

namespace ETHotfix
{
	[Event("ShowView_AccountBanned")]
	public class ShowView_AccountBannedEvent : AEvent<object[]>
	{
		public override void Run(object[] info)
		{
			// The null-conditional makes a missing banned window a no-op. Info is passed through
			// unchanged, e.g. an array holding the kick message.
			Game.Scene.GetComponent<FUIAccountBannedComponent>()?.Show(info);
		}
	}
	
	[Event("ShowView_ForgotPassword")]
	public class ShowView_ForgotPasswordEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIForgotPasswordComponent>().Show();
		}
	}

	[Event("ShowView_PhoneLogin")]
	public class ShowView_PhoneLoginEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIPhoneLoginComponent>().Show();
		}
	}

	[Event("ShowView_RegisterAccount")]
	public class ShowView_RegisterAccountEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIRegisterAccountComponent>().Show();
		}
	}
}
