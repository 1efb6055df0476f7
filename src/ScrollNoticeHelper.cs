/*
 * Feeds discount gift bag records into scroll banners. One path passes the records cached from the
 * lobby entry query to the main banner. The other asks the server and fills the banner inside the
 * discount gift bag view.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    public static class ScrollNoticeHelper
    {
        public static void RequestDiscountGiftBagInfoAsync()
        {
            Game.Scene.GetComponent<FUIScrollNoticeComponent>()?.InitMsgs(UserInfoComponent.Instance.EnterLobbyQuery.GiftBagDiscountRecordInfo);
        }
        
        public static async ETVoid RequestDiscountGiftBagInfoForViewAsync()
        {
            MH2C_GiftBag_Discount_Record r2CGiftBagDiscountRecord = (MH2C_GiftBag_Discount_Record) await SessionComponent.Instance.Session.Call(new C2MH_GiftBag_Discount_Record(), true);
            // On a non-zero Error the view is left unchanged and the error is logged.
            if (!r2CGiftBagDiscountRecord.Error.Equals(0))
            {
                Log.Error($"C2MH_GiftBag_Discount_Record失败：{r2CGiftBagDiscountRecord.Error}");
                return;
            }
            Game.Scene.GetComponent<FUIDiscountGiftBagComponent>()?.scrollNoticeComponent.InitMsgs(MessageHelper.Clone<MH2C_GiftBag_Discount_Record>(r2CGiftBagDiscountRecord).Info);
        }
    }
}
