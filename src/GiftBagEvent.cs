/*
 * Forwards order and daily-award events to the discount gift bag window; each does nothing if that
 * component is absent.
 */
using ETHotfix;
using ETModel;
using UnityEngine;

namespace ETHotfix
{
	[Event("RefreshDiscountGiftBag")]
	public class RefreshDiscountGiftBag_Event : AEvent<G2C_Order>
	{
		public override void Run(G2C_Order info)
		{
			Game.Scene.GetComponent<FUIDiscountGiftBagComponent>()?.DiscountGiftBagBuySuccess(info);
		}
	}

	[Event("RefreshDailyAwardTip")]
	public class RefreshDailyAwardTip_GiftBagEvent : AEvent<EDailyAward_Type>
	{
		public override void Run(EDailyAward_Type type)
		{
			// Other award types are ignored.
			if (type == EDailyAward_Type.Discount_GiftBag)
			{
				Game.Scene.GetComponent<FUIDiscountGiftBagComponent>()?.SetDailyAwardTipState();
			}
		}
	}
}
