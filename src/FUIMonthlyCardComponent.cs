/*
 * Drives the monthly card shop window, which offers three cards with a buy button each, plus a
 * free-gold button. Show and JumpShow both fill the view through SetData before showing it.
 * SetData reads prices and purchase points from a gift bag table chosen by platform and language,
 * reads card benefits from MonthlyCardConfig, and then updates card ownership and the free-gold
 * button. Buy clicks send the stored purchase point through MonthlyCardHelper, and
 * BuySuccessCallBack asks for the card info again. The jump type stored when the window opens
 * decides, on close, whether another gift window opens.
 */
using System;
using ETModel;
using FairyGUI;

namespace ETHotfix
{
    /// <summary>
    /// Lets the entity framework call the component's Awake when the component is created.
    /// </summary>
    [ObjectSystem]
    public class FUIMonthlyCardComponentAwakeSystem : AwakeSystem<FUIMonthlyCardComponent>
    {
        public override void Awake(FUIMonthlyCardComponent self)
        {
            self.Awake();
        }
    }
    
    public class FUIMonthlyCardComponent : WindowComponent
    {
        /// <summary>
        /// The generated view that holds every widget this component writes to.
        /// </summary>
        private FUIMonthlyCard MonthlyCard;
        /// <summary>
        /// These purchase points are set by SetData and sent with the matching buy button's
        /// request; they stay null until SetData has run.
        /// </summary>
        private string PricingPoint_1;
        private string PricingPoint_2;
        private string PricingPoint_3;
        /// <summary>
        /// Records where the window was opened from; it is None for a plain Show and is checked on
        /// close.
        /// </summary>
        private E_JumpViewType Type;
        
        /// <summary>
        /// The button handlers are wired only once, here, and the free-gold amount is written here
        /// too, not on each Show.
        /// </summary>
        public void Awake()
        {
            CreateView();
            MonthlyCard.Btn_Buy_1.self.onClick.Add(OnClickBuy_1);
            MonthlyCard.Btn_Buy_2.self.onClick.Add(OnClickBuy_2);
            MonthlyCard.Btn_Buy_3.self.onClick.Add(OnClickBuy_3);
            MonthlyCard.Btn_Help.onClick.Add(OnClickHelpButton);
            MonthlyCard.closeButton.onClick.Add(OnCloseButtonClick);
            MonthlyCard.Btn_FreeGold.self.onClick.Add(OnClickFreeGoldButton);
            MonthlyCard.Btn_FreeGold.GoldNum.text = LobbyHelper.FreeGoldCount.ToCommasNumber();
        }
        
        private void CreateView()
        {
            FUIComponent fuiComponent = Game.Scene.GetComponent<FUIComponent>();
            this.MonthlyCard= FUIMonthlyCard.CreateInstance();
            this.MonthlyCard.Name = "MonthlyCard";
            this.MonthlyCard.MakeFullScreenAndCenter();
            this.Window = MonthlyCard.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            fuiComponent.Add(this.MonthlyCard, false);
        }
        
        public override void Show()
        {
            // Resetting Type here keeps a plain Show from redirecting on close after an earlier
            // JumpShow.
            Type=E_JumpViewType.None;
            SetData();
            base.Show();
        }

        /// <summary>
        /// Works like Show but keeps the caller's type, so OnCloseButtonClick can send the player
        /// on to another gift window.
        /// </summary>
        public void JumpShow(E_JumpViewType type)
        {
            Type = type;
            SetData();
            base.Show();
        }
        /// <summary>
        /// Rewrites every price and card text from config each time the window opens, so changes to
        /// config or ownership appear on the next open.
        /// </summary>
        private void SetData()
        {
            
            // The gift bag table is picked in this order: iOS first, then the English language,
            // then the default table. Entries 5, 6 and 7 of that table feed buy buttons 1, 2 and
            // 3.
            if(Define.IsIos)
            {
                GiftBagConfig_IOS FirstCharge = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig_IOS), 5) as GiftBagConfig_IOS;
                // discount_title shows the price before the discount, and the button title shows
                // the current price.
                PricingPoint_1 = FirstCharge.Point;
                MonthlyCard.Btn_Buy_1.discount_title.text = ShopLanguageId.Price_EN(FirstCharge.Price_Before);
                MonthlyCard.Btn_Buy_1.self.title = ShopLanguageId.Price_EN(FirstCharge.Price);
                GiftBagConfig_IOS GiftBag_Discount1 = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig_IOS), 6) as GiftBagConfig_IOS;
                PricingPoint_2 = GiftBag_Discount1.Point;
                MonthlyCard.Btn_Buy_2.discount_title.text = ShopLanguageId.Price_EN(GiftBag_Discount1.Price_Before);
                MonthlyCard.Btn_Buy_2.self.title = ShopLanguageId.Price_EN(GiftBag_Discount1.Price);
                GiftBagConfig_IOS GiftBag_Discount2 = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig_IOS), 7) as GiftBagConfig_IOS;
                PricingPoint_3 = GiftBag_Discount2.Point;
                MonthlyCard.Btn_Buy_3.discount_title.text = ShopLanguageId.Price_EN(GiftBag_Discount2.Price_Before);
                MonthlyCard.Btn_Buy_3.self.title = ShopLanguageId.Price_EN(GiftBag_Discount2.Price);
            }
            else if(LanguageComponent.Instance.LanguageType==ELanguageType.EN)
            {
                // English builds that are not iOS read GiftBagConfig_EN and format their prices
                // with Price_EN, the same way as iOS.
                GiftBagConfig_EN FirstCharge = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig_EN), 5) as GiftBagConfig_EN;
                PricingPoint_1 = FirstCharge.Point;
                MonthlyCard.Btn_Buy_1.discount_title.text = ShopLanguageId.Price_EN(FirstCharge.Price_Before);
                MonthlyCard.Btn_Buy_1.self.title = ShopLanguageId.Price_EN(FirstCharge.Price);
                GiftBagConfig_EN GiftBag_Discount1 = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig_EN), 6) as GiftBagConfig_EN;
                PricingPoint_2 = GiftBag_Discount1.Point;
                MonthlyCard.Btn_Buy_2.discount_title.text = ShopLanguageId.Price_EN(GiftBag_Discount1.Price_Before);
                MonthlyCard.Btn_Buy_2.self.title = ShopLanguageId.Price_EN(GiftBag_Discount1.Price);
                GiftBagConfig_EN GiftBag_Discount2 = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig_EN), 7) as GiftBagConfig_EN;
                PricingPoint_3 = GiftBag_Discount2.Point;
                MonthlyCard.Btn_Buy_3.discount_title.text = ShopLanguageId.Price_EN(GiftBag_Discount2.Price_Before);
                MonthlyCard.Btn_Buy_3.self.title = ShopLanguageId.Price_EN(GiftBag_Discount2.Price);
            }
            else
            {
                // The default table's prices go through ToThousandNumber before the Price text,
                // while the iOS and English branches pass the raw price to Price_EN.
                GiftBagConfig FirstCharge = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig), 5) as GiftBagConfig;
                PricingPoint_1 = FirstCharge.Point;
                MonthlyCard.Btn_Buy_1.discount_title.text = ShopLanguageId.Price(GoldHelper.ToThousandNumber(FirstCharge.Price_Before));
                MonthlyCard.Btn_Buy_1.self.title = ShopLanguageId.Price(GoldHelper.ToThousandNumber(FirstCharge.Price));
                GiftBagConfig GiftBag_Discount1 = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig), 6) as GiftBagConfig;
                PricingPoint_2 = GiftBag_Discount1.Point;
                MonthlyCard.Btn_Buy_2.discount_title.text = ShopLanguageId.Price(GoldHelper.ToThousandNumber(GiftBag_Discount1.Price_Before));
                MonthlyCard.Btn_Buy_2.self.title = ShopLanguageId.Price(GoldHelper.ToThousandNumber(GiftBag_Discount1.Price));
                GiftBagConfig GiftBag_Discount2 = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig), 7) as GiftBagConfig;
                PricingPoint_3 = GiftBag_Discount2.Point;
                MonthlyCard.Btn_Buy_3.discount_title.text = ShopLanguageId.Price(GoldHelper.ToThousandNumber(GiftBag_Discount2.Price_Before));
                MonthlyCard.Btn_Buy_3.self.title = ShopLanguageId.Price(GoldHelper.ToThousandNumber(GiftBag_Discount2.Price));
            }
            
            // Cards 1 to 3 read MonthlyCardConfig entries 1 to 3, each through a direct cast.
            MonthlyCardConfig FirstCharge1 =
                    (MonthlyCardConfig) (object) Game.Scene.GetComponent<ConfigComponent>().Get(typeof(MonthlyCardConfig), 1);
            MonthlyCard.Card_1_Gold.text = FirstCharge1.Gold.ToAbbreviationNumberWithNullSpace();
            MonthlyCard.Card_1_DayGold.text=FirstCharge1.Gold_Daily.ToAbbreviationNumberWithNullSpace();
            // Relief times and VIP exp are shown with a leading plus sign.
            MonthlyCard.Card_1_ReliefTimes.text =("+"+FirstCharge1.ReliefTimes);
            MonthlyCard.Card_1_ContinueTime.text=MonthlyCardLanguaged.MonthlyCard_Continue;
            MonthlyCard.Card_1_vipExp.text=("+"+FirstCharge1.VipExp.ToCommasNumber());
            MonthlyCardConfig GiftBag_Discount =
                    (MonthlyCardConfig) (object) Game.Scene.GetComponent<ConfigComponent>().Get(typeof(MonthlyCardConfig), 2);
            MonthlyCard.Card_2_Gold.text=GiftBag_Discount.Gold.ToAbbreviationNumberWithNullSpace();
            MonthlyCard.Card_2_DayGold.text=GiftBag_Discount.Gold_Daily.ToAbbreviationNumberWithNullSpace();
            MonthlyCard.Card_2_ReliefTimes.text =("+"+GiftBag_Discount.ReliefTimes);
            // Only card 2 shows a MiniGold complement amount.
            MonthlyCard.Card_2_Complement.text=GiftBag_Discount.MiniGold.ToAbbreviationNumber(true);
            MonthlyCard.Card_2_ContinueTime.text=MonthlyCardLanguaged.MonthlyCard_Continue;
            MonthlyCard.Card_2_vipExp.text=("+"+GiftBag_Discount.VipExp.ToCommasNumber());
            MonthlyCardConfig GiftBag_Discount3 =
                    (MonthlyCardConfig) (object) Game.Scene.GetComponent<ConfigComponent>().Get(typeof(MonthlyCardConfig), 3);
            MonthlyCard.Card_3_Gold.text=GiftBag_Discount3.Gold.ToAbbreviationNumberWithNullSpace();
            MonthlyCard.Card_3_DayGold.text=GiftBag_Discount3.Gold_Daily.ToAbbreviationNumberWithNullSpace();
            // Card 3 uses the week-card duration text and shows no relief times.
            MonthlyCard.Card_3_ContinueTime.text=MonthlyCardLanguaged.WeekCard_Continue;
            MonthlyCard.Card_3_vipExp.text=("+"+GiftBag_Discount3.VipExp.ToCommasNumber());
            // Card ownership and the free-gold button are refreshed after the card texts, on every
            // open.
            SetMonthlyInfo();
            SetDailyAwardTipState();
        }
        
        /// <summary>
        /// For each card type, shows either the owned group with the days left or the not-owned
        /// group.
        /// </summary>
        public void SetMonthlyInfo()
        {
            if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Normal_Card))
            {
                MonthlyCard.Card_1_NoOpen.visible = false;
                MonthlyCard.Card_1_Open.visible = true;
                // The days left are the whole days between the card's stored end timestamp and the
                // server's current ticks; for example, 4 days 23 hours shows as 4.
                var remainTime = new DateTime(UserInfoComponent.Instance.UserInfo.TimeStamp1,DateTimeKind.Utc).Subtract(new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()));
                MonthlyCard.Card_1_RemainingTime.text = MonthlyCardLanguaged.GetMonthRemainDay(remainTime.Days);
            }
            else
            {
                MonthlyCard.Card_1_NoOpen.visible = true;
                MonthlyCard.Card_1_Open.visible = false;
            }

            if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Super_Card))
            {
                MonthlyCard.Card_2_NoOpen.visible = false;
                MonthlyCard.Card_2_Open.visible = true;
                var remainTime= new DateTime(UserInfoComponent.Instance.UserInfo.TimeStamp2,DateTimeKind.Utc).Subtract(new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()));
                MonthlyCard.Card_2_RemainingTime.text = MonthlyCardLanguaged.GetMonthRemainDay(remainTime.Days);
            }
            else
            {
                MonthlyCard.Card_2_NoOpen.visible = true;
                MonthlyCard.Card_2_Open.visible = false;
            }
            
            // The week card uses TimeStamp3 and the same remaining-day text as the other cards.
            if (UserInfoComponent.Instance.GetIsHaveBuyMonthlyCard(EMonthltCardType.Week_Card))
            {
                MonthlyCard.Card_3_NoOpen.visible = false;
                MonthlyCard.Card_3_Open.visible = true;
                var remainTime= new DateTime(UserInfoComponent.Instance.UserInfo.TimeStamp3,DateTimeKind.Utc).Subtract(new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()));
                MonthlyCard.Card_3_RemainingTime.text = MonthlyCardLanguaged.GetMonthRemainDay(remainTime.Days);
            }
            else
            {
                MonthlyCard.Card_3_NoOpen.visible = true;
                MonthlyCard.Card_3_Open.visible = false;
            }
        }

        /// <summary>
        /// Shows the free-gold button only when the daily award tip list exists and contains 1; a
        /// null list hides the button.
        /// </summary>
        public void SetDailyAwardTipState()
        {
            if (DailyAwardTipHelper.DailyAwardTip_List != null)
            {
                if (DailyAwardTipHelper.DailyAwardTip_List.Contains(1))
                {
                    MonthlyCard.Btn_FreeGold.Visible = true;
                }
                else
                {
                    MonthlyCard.Btn_FreeGold.Visible = false;
                }
            }
            else
            {
                MonthlyCard.Btn_FreeGold.Visible = false;
            }
        }

        private void OnClickFreeGoldButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Claims the daily award of type MonthlyCard.
            DailyAwardTipHelper.RequestGetAwardAsync(EDailyAward_Type.MonthlyCard).Coroutine();
        }
        
        /// <summary>
        /// Fetches the card info again after a successful purchase.
        /// </summary>
        public void BuySuccessCallBack()
        {
            MonthlyCardHelper.RequestMonthlyInfoAsync().Coroutine();
        }

        private void OnClickBuy_1()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Each buy button sends its own purchase point, as set by the last SetData.
            MonthlyCardHelper.RequestBuyMonthlyCardAsync(PricingPoint_1).Coroutine();
        }
        
        private void OnClickBuy_2()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            MonthlyCardHelper.RequestBuyMonthlyCardAsync(PricingPoint_2).Coroutine();
        }
        
        private void OnClickBuy_3()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            MonthlyCardHelper.RequestBuyMonthlyCardAsync(PricingPoint_3).Coroutine();
        }
        
        private void OnClickHelpButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Game.Scene.GetComponent<FUIMonthlyCardHelpComponent>().Show();
        }

        public void OnCloseButtonClick()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Only a window opened by JumpShow with FirstRecharge redirects on close: while the
            // first-charge gift bag state is false the first-charge view opens, and otherwise the
            // discount gift bag view opens, both told they came from the shop.
            if (Type==E_JumpViewType.FirstRecharge)
            {
                if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
                {
                  Game.Scene.GetComponent<FUIFirstChargeViewComponent>().JumpShow(E_JumpViewType.Shop);
                }
                else
                {
                    Game.Scene.GetComponent<FUIDiscountGiftBagComponent>().JumpShow(E_JumpViewType.Shop);
                }
            }
            // The window hides in every case, after any redirect.
            base.Hide();
        }

        public override void Dispose()
        {
            // A repeated Dispose call returns early.
            if (IsDisposed)
                return;
            base.Dispose();
        }
    }
}
