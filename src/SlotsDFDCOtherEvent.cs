/*
 * Forwards global events to the DFDC main component when it exists. Binding success, level up and
 * VIP up call its matching methods, and a gold refresh adds the amount times GoldHelper.GoldRate.
 * The help event shows the help component.
 */
using ETModel;

namespace ETHotfix
{
	[Event("BindFaceBookSuccess")]
	public class DFDC_BindFaceBookSuccessEvent : AEvent
	{
		public override void Run()
		{
			var main = Game.Scene.GetComponent<FUIDFDCMainComponent>();
			if(main!=null)
			{
				main.BindSuccess();
			}
		}
	}

	[Event("LvUp")]
	public class DFDC_LvUpEvent : AEvent
	{
		public override void Run()
		{
			var main = Game.Scene.GetComponent<FUIDFDCMainComponent>();
			if(main!=null)
			{
				main.Lv_Up();
			}
		}
	}

	[Event("VipUp")]
	public class DFDC_VipUpEvent : AEvent
	{
		public override void Run()
		{
			var main = Game.Scene.GetComponent<FUIDFDCMainComponent>();
			if(main!=null)
			{
				main.Vip_Up();
			}
		}
	}

	[Event("RefreshGold")]
	public class RefreshGold_DFDCEvent : AEvent<long, bool>
	{
		public override void Run(long goldNum, bool isFromTable)
		{
			// Gold refreshes flagged as coming from the table are ignored here.
			if(isFromTable==false)
			{
				Game.Scene.GetComponent<FUIDFDCMainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate);
			}
		}
	}

	[Event("ShowView_DFDCHelp")]
	public class ShowView_DFDCHelpEvent : AEvent
	{
		public override void Run()
		{
			Game.Scene.GetComponent<FUIDFDCHelpComponent>().Show();
		}
	}
}
