/*
 * Runs the discount gift bag window. Opening it requests the offer list. SetData rebuilds the tabs
 * and selects type 4, and SetSelectInfo fills labels and both price points from the platform's
 * config table (iOS, English or default). Infos, Types, Items and CurrentInfo are shared across
 * these steps, with Types and Items in tab order so a type maps to a list index. A successful
 * order comes back through DiscountGiftBagBuySuccess, which lowers the remaining count, refreshes
 * the selection and starts the reward box when the order has spins.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIDiscountGiftBagComponentAwakeSystem : AwakeSystem<FUIDiscountGiftBagComponent>
    {
        /// <summary>
        /// Called by the framework when the component is created.
        /// </summary>
        public override void Awake(FUIDiscountGiftBagComponent self)
        {
            self.Awake();
        }
    }

    public class FUIDiscountGiftBagComponent : BaseWindow
    {
        private FUIDiscountGiftBag DiscountGiftBag;

        private List<M_GiftBag_Discount_Item> Infos;
        private string PricingPoint_1;
        private string PricingPoint_2;
        private List<FUIItem_DiscountComponent> Items;
        private M_GiftBag_Discount_Item CurrentInfo;

        /// <summary>
        /// Records where the window was opened from; any value but None makes closing reopen the
        /// shop.
        /// </summary>
        private E_JumpViewType OpenViewType;

        public Discount_ScrollNoticeComponent scrollNoticeComponent;

        private GoWrapper Wrapper_Gold;
        private GoWrapper Wrapper_Box;
        /// <summary>
        /// Offer types in tab order, which is Infos reversed; IndexOf turns a type into a list
        /// index.
        /// </summary>
        private List<int> Types;
        public void Awake()
        {
            CreateView();
            Infos = new List<M_GiftBag_Discount_Item>();
            Items = new List<FUIItem_DiscountComponent>();
            scrollNoticeComponent = DiscountGiftBag.AddComponent<Discount_ScrollNoticeComponent, FUIDiscount_ScrollNotice>(DiscountGiftBag.Notice);
            DiscountGiftBag.Btn_Buy_Base.onClick.Add(OnClickBuyBaseButton);
            DiscountGiftBag.Btn_Buy_Box.onClick.Add(OnClickBuyBoxButton);
            DiscountGiftBag.Btn_FreeGold.self.onClick.Add(OnClickFreeGoldButton);
            // The free-gold amount is written once here, not on each Show.
            DiscountGiftBag.Btn_FreeGold.GoldNum.text = GoldHelper.ToCommasNumber(LobbyHelper.FreeGoldCount);
            SetParticle();
        }

        public override void Show()
        {
            // The info request is not awaited, so the window opens without waiting for the reply.
            GiftBagHelper.RequestDiscountGiftBagInfoAsync(0).Coroutine();
            OpenViewType = E_JumpViewType.None;
            scrollNoticeComponent.Init();
            base.Show();
        }

        public void JumpShow(E_JumpViewType type)
        {
            GiftBagHelper.RequestDiscountGiftBagInfoAsync(0).Coroutine();
            OpenViewType = type;
            scrollNoticeComponent.Init();
            base.Show();
        }

        public override void OnCloseButtonClick() 
        {
            if(OpenViewType !=  E_JumpViewType.None)
            {
                Game.Scene.GetComponent<FUIShopComponent>().Show();
            }
            base.OnCloseButtonClick();
        }

        public void SetData(IList<M_GiftBag_Discount_Item> infos)
        {
            // ToList makes a new list, so Calc's removal does not alter the caller's collection.
            Infos = infos.ToList();
            Calc();

            Items.Clear();
            Types = new List<int>();
            DiscountGiftBag.GiftBagList.RemoveChildrenToPool();
            // Tabs are built from the last offer to the first: offers of types 1, 2, 3 give Types
            // [3, 2, 1], and Items follows the same order.
            for (int i = Infos.Count - 1; i >= 0; i--)
            {
                var item = FUIItem_DiscountComponent.GetFromPool(DiscountGiftBag.GiftBagList.AddItemFromPool(),Parent);
                item.SetData(Infos[i].Type);
                Items.Add(item);
                Types.Add(Infos[i].Type);
            }

            // Type 4 is selected after every rebuild; if no offer has it, IndexOf returns -1 and
            // no tab is selected.
            SetSelectInfo(4);
        }

        private void Calc()
        {
            // On iOS or English, only the first offer of type 7 is removed, then the loop returns.
            if(Define.IsIos || LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                for(int i = 0;i<Infos.Count; i++)
                {
                    if(Infos[i].Type == 7)
                    {
                        Infos.RemoveAt(i);
                        return;
                    }
                }
            }
        }

        public void SetSelectInfo(int Type)
        {
            // SetCommonInfo must run before the buy buttons use CurrentInfo, and
            // SetDailyAwardTipState reads the selectedIndex set here.
            DiscountGiftBag.GiftBagList.selectedIndex = Types.IndexOf(Type);

            SetCommonInfo(Type);
            if (Define.IsIos)
            {
                SetConfig_IOS(Type);
            }
            else if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                SetConfig_EN(Type);
            }
            else
            {
                SetConfig_ID(Type);
            }

            SetDailyAwardTipState();
        }


        private void SetParticle()
        {

            {
                GameObject Gold_Particle = GiftBagHelper.GetEffectAssect("Fx_Discount_Gold");
                // When a wrapper exists, its old particle object is destroyed and the new one
                // swapped in; otherwise a new wrapper is created.
                if (Wrapper_Gold != null)
                {
                    UnityEngine.Object.Destroy(Wrapper_Gold.wrapTarget);
                    Wrapper_Gold.wrapTarget = Gold_Particle;
                }
                else
                {
                    Wrapper_Gold = new GoWrapper(Gold_Particle);
                }
                DiscountGiftBag.Gold_Icon_Effect.SetNativeObject(Wrapper_Gold);
            }


            {
                GameObject Box_Particle = GiftBagHelper.GetEffectAssect("Fx_Discount_Box");
                if (Wrapper_Box != null)
                {
                    UnityEngine.Object.Destroy(Wrapper_Box.wrapTarget);
                    Wrapper_Box.wrapTarget = Box_Particle;
                }
                else
                {
                    Wrapper_Box = new GoWrapper(Box_Particle);
                }
                DiscountGiftBag.Box_Icon_Effect.SetNativeObject(Wrapper_Box);
            }
        }

        private void SetCommonInfo(int Type)
        {
            {
                // Type 4 uses thlb_img_4 and thlb_icon_4, and thlb_icon_11 for the box, since box
                // art sits 7 ids above.
                DiscountGiftBag.Ratio.url = "ui://GiftBag/thlb_img_" + Type;
                DiscountGiftBag.Gold_Icon.url = "ui://GiftBag_NoCompression/thlb_icon_" + Type;
                DiscountGiftBag.Box_Icon.url = "ui://GiftBag_NoCompression/thlb_icon_" + (Type + 7);

                // If no offer matches, CurrentInfo keeps the previous selection's entry.
                for (int i = 0; i < Infos.Count; i++)
                {
                    if (Infos[i].Type == Type)
                    {
                        CurrentInfo = Infos[i];
                        break;
                    }
                }

                // Num drops by one on each successful purchase, so TotalNum - Num is the count
                // used: TotalNum 3 and Num 1 give 2 of 3.
                DiscountGiftBag.Times.text = GiftBagLanguageId.GetDiscount_Times(CurrentInfo.TotalNum - CurrentInfo.Num, CurrentInfo.TotalNum);
            }
        }

        public void SetConfig_EN(int Type)
        {
            DisCountGiftBagConfig_EN Config = (DisCountGiftBagConfig_EN)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_EN), Type);

            DiscountGiftBag.BaseGold.text = GoldHelper.ToAbbreviationNumber(Config.BaseGoldNum,true);
            // English and iOS pass the raw price to Price_EN; the default table abbreviates it
            // first.
            DiscountGiftBag.Btn_Buy_Base.text = ShopLanguageId.Price_EN(Config.Price);
            DiscountGiftBag.Btn_Buy_Box.text = ShopLanguageId.Price_EN(Config.Price);
            DiscountGiftBag.Box_MinGold.text = GoldHelper.ToAbbreviationNumber(Config.BoxGoldMin, true);
            DiscountGiftBag.Box_MaxGold.text = GoldHelper.ToAbbreviationNumber(Config.BoxGoldMax, true);
            DiscountGiftBag.vip_1.text = "+" + GoldHelper.ToCommasNumber(Config.vipExp);
            DiscountGiftBag.vip_2.text = "+" + GoldHelper.ToCommasNumber(Config.vipExp);

            // Point_1 goes with the base purchase and Point_2 with the box purchase.
            PricingPoint_1 = Config.Point_1;
            PricingPoint_2 = Config.Point_2;
        }

        public void SetConfig_ID(int Type)
        {
            DisCountGiftBagConfig Config = (DisCountGiftBagConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig), Type);

            DiscountGiftBag.BaseGold.text = GoldHelper.ToAbbreviationNumber(Config.BaseGoldNum, true);
            DiscountGiftBag.Btn_Buy_Base.text = ShopLanguageId.Price(GoldHelper.ToAbbreviationNumber(Config.Price));
            DiscountGiftBag.Btn_Buy_Box.text = ShopLanguageId.Price(GoldHelper.ToAbbreviationNumber(Config.Price));
            DiscountGiftBag.Box_MinGold.text = GoldHelper.ToAbbreviationNumber(Config.BoxGoldMin, true);
            DiscountGiftBag.Box_MaxGold.text = GoldHelper.ToAbbreviationNumber(Config.BoxGoldMax, true);
            DiscountGiftBag.vip_1.text = "+" + GoldHelper.ToCommasNumber(Config.vipExp);
            DiscountGiftBag.vip_2.text = "+" + GoldHelper.ToCommasNumber(Config.vipExp);

            PricingPoint_1 = Config.Point_1;
            PricingPoint_2 = Config.Point_2;
        }


        public void SetConfig_IOS(int Type)
        {
            DisCountGiftBagConfig_IOS Config = (DisCountGiftBagConfig_IOS)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(DisCountGiftBagConfig_IOS), Type);

            DiscountGiftBag.BaseGold.text = GoldHelper.ToAbbreviationNumber(Config.BaseGoldNum, true);
            DiscountGiftBag.Btn_Buy_Base.text = ShopLanguageId.Price_EN(Config.Price);
            DiscountGiftBag.Btn_Buy_Box.text = ShopLanguageId.Price_EN(Config.Price);
            DiscountGiftBag.Box_MinGold.text = GoldHelper.ToAbbreviationNumber(Config.BoxGoldMin, true);
            DiscountGiftBag.Box_MaxGold.text = GoldHelper.ToAbbreviationNumber(Config.BoxGoldMax, true);
            DiscountGiftBag.vip_1.text = "+" + GoldHelper.ToCommasNumber(Config.vipExp);
            DiscountGiftBag.vip_2.text = "+" + GoldHelper.ToCommasNumber(Config.vipExp);

            PricingPoint_1 = Config.Point_1;
            PricingPoint_2 = Config.Point_2;
        }

        private void CreateView()
        {
            FUIComponent mUIComponent = Game.Scene.GetComponent<FUIComponent>();

            DiscountGiftBag = FUIDiscountGiftBag.CreateInstance();
            DiscountGiftBag.Name = "DiscountGiftBag";
            DiscountGiftBag.MakeFullScreenAndCenter();

            Window = DiscountGiftBag.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            mUIComponent.Add(DiscountGiftBag, false);
        }

        private void OnClickBuyBaseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // Num is the remaining count for the selected offer; at 0 a tip replaces the request.
            if (CurrentInfo.Num > 0)
            {
                GiftBagHelper.RequestBuyDiscountAsync(PricingPoint_1).Coroutine();
            }
            else
            {
                FUITipComponent.Instance.ShowView( GiftBagLanguageId.Discount_Tip);
            }
        }

        private void OnClickBuyBoxButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            if (CurrentInfo.Num > 0)
            {
                GiftBagHelper.RequestBuyDiscountAsync(PricingPoint_2).Coroutine();
            }
            else
            {
                FUITipComponent.Instance.ShowView( GiftBagLanguageId.Discount_Tip);
            }
        }

        private void OnClickFreeGoldButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            DailyAwardTipHelper.RequestGetAwardAsync(EDailyAward_Type.Discount_GiftBag).Coroutine();
        }

        public void SetDailyAwardTipState()
        {
            // A 2 in the tip list means a free-gold award is available; the button shows only
            // while tab 2 is selected, and the red dot goes on the third item.
            if (DailyAwardTipHelper.DailyAwardTip_List != null && DailyAwardTipHelper.DailyAwardTip_List.Contains(2))
            {
                if (DiscountGiftBag.GiftBagList.selectedIndex == 2)
                {
                    DiscountGiftBag.Btn_FreeGold.Visible = true;
                }
                else
                {
                    DiscountGiftBag.Btn_FreeGold.Visible = false;
                }
                if (Items.Count > 0)
                {
                    Items[2].SetRedDotShow(true);
                }
            }
            else
            {
                DiscountGiftBag.Btn_FreeGold.Visible = false;
                if (Items.Count > 0)
                {
                    Items[2].SetRedDotShow(false);
                }
            }
        }

        public void DiscountGiftBagBuySuccess(G2C_Order info)
        {
            int Type;
            if (Define.IsIos)
            {
                // TryGetValue leaves Type at 0 when the product id is not in the platform's table.
                GiftBagHelper.DiscountPoint_IOS_Dic().TryGetValue(info.ProductId, out Type);
            }
            else if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                GiftBagHelper.DiscountPoint_EN_Dic().TryGetValue(info.ProductId, out Type);
            }
            else
            {
                GiftBagHelper.DiscountPoint_Dic().TryGetValue(info.ProductId, out Type);
            }
            if (CurrentInfo != null)
            {
                // Decrements the currently selected offer, then makes the purchased type the
                // selection.
                CurrentInfo.Num -= 1;
                SetSelectInfo(Type);
            }

            // Only orders with spins start the reward box, which queues if a sequence is already
            // playing.
            if (info.ZhuanPanNum > 0)
            {
                Game.Scene.GetComponent<FUIDiscountBoxComponent>().Play(info, Type);
            }
        }

        public override void SetBaseWindow()
        {
            base.SetBaseWindow(DiscountGiftBag.BaseWindow);
        }

        public override void Dispose()
        {
            if (this.IsDisposed) { return; }
            // Disposes the item pool, then the window, then each item component, and drops both
            // lists.
            ItemPoolComponent<FUIItem_DiscountComponent>.DisposePool();
            base.Dispose();
            for (int i = 0; i < Items.Count; i++)
            {
                Items[i].Dispose();
            }
            Items = null;
            Infos.Clear();
            Infos = null;
        }

    }
}
