/*
 * Maps named global events to the Gatot main UI component. Each handler looks the component up on
 * the scene and does nothing if it is absent, so these events are harmless when the game screen is
 * closed. Level-up, VIP-up, Facebook binding, shake, stopping the gold count-up and gold refreshes
 * are each forwarded to the matching component method.
 */
using FairyGUI;
using UnityEngine;
using ETModel;

namespace ETHotfix
{
	[Event("BindFaceBookSuccess")]
	public class Gatot_BindFaceBookSuccessEvent : AEvent
	{
		public override void Run()

		{

			FUIGatotMainComponent gatbo_MainComponent = Game.Scene.GetComponent<FUIGatotMainComponent>();

			if (gatbo_MainComponent != null)

			{

				gatbo_MainComponent.BindSuccess();

			}

		}
	}

	[Event("LvUp")]
	public class Gatot_LvUpEvent : AEvent
	{
		public override void Run()

		{

			FUIGatotMainComponent gatbo_MainComponent = Game.Scene.GetComponent<FUIGatotMainComponent>();

			if (gatbo_MainComponent != null)

			{

				gatbo_MainComponent.Lv_Up();

			}

		}

	}

	[Event("Gatot_Shake")]
	public class Gatot_ShakeEvent : AEvent
	{
		public override void Run()

		{

			FUIGatotMainComponent gatbo_MainComponent = Game.Scene.GetComponent<FUIGatotMainComponent>();

			if (gatbo_MainComponent != null)
			{

				gatbo_MainComponent.PlayShake();
			}

		}

	}

	[Event("Gatot_StopAddGold")]
	public class Gatot_StopAddGoldEvent : AEvent
	{
		public override void Run()

		{

			FUIGatotMainComponent gatbo_MainComponent = Game.Scene.GetComponent<FUIGatotMainComponent>();

			if (gatbo_MainComponent != null)
			{
				// The FSM component may be missing even when the main component exists, so the
				// call is null-conditional as well.
				gatbo_MainComponent.FSMComponent?.StopAddGold();
			}

		}

	}

	[Event("VipUp")]
	public class Gatot_VipUpEvent : AEvent
	{
		public override void Run()

		{

			FUIGatotMainComponent gatbo_MainComponent = Game.Scene.GetComponent<FUIGatotMainComponent>();

			if (gatbo_MainComponent != null)

			{

				gatbo_MainComponent.Vip_Up();

			}

		}

	}

	[Event("RefreshGold")]
	public class RefreshGold_GatotEvent : AEvent<long, bool>
	{
		public override void Run(long goldNum, bool isFromTable)
		{
			// Only refreshes that do not come from the table are applied, and the amount is scaled
			// by GoldHelper.GoldRate before being added, e.g. 5 with a rate of 100 adds 500.
			if (isFromTable == false)
			{
				Game.Scene.GetComponent<FUIGatotMainComponent>()?.AddGold(goldNum * GoldHelper.GoldRate);
			}
		}
	}
}
