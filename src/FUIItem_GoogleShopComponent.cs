/*
 * Drives one pooled row of the shop list: it fills the row's FairyGUI widgets from a shop config
 * entry and turns a buy click into either a server test order or a store purchase. GetFromPool
 * wraps a list GObject in an FUIItem_GoogleShop, sets its parent, and takes this component from
 * its pool; Awake wires the buy button. One of the three SetData variants must run before a click,
 * because it sets the Id and PricingPoint that the click sends. Dispose unhooks the button and
 * disposes the wrapped UI item.
 */
using ETModel;
using System;
using FairyGUI;

namespace ETHotfix
{
    public class FUIItem_GoogleShopComponent : ItemPoolComponent<FUIItem_GoogleShopComponent>
    {
        private FUIItem_GoogleShop fuiItem_GoogleShop;
        /// <summary>
        /// Store product id of the shown entry, passed as the product id to both the test order and
        /// the platform Pay call.
        /// </summary>
        private string PricingPoint;
        private long Id;
        /// <summary>
        /// Kept across SetData calls so a reused row swaps its effect object instead of creating a
        /// new wrapper each time.
        /// </summary>
        private GoWrapper Wrapper;
        
        public void Awake()
        {
            fuiItem_GoogleShop = this.GetParent<FUIItem_GoogleShop>();
            fuiItem_GoogleShop.buyButton.onClick.Add(OnClickBuyButton);
        }
        
        public static FUIItem_GoogleShopComponent GetFromPool(GObject gObject, Component parent)
        {
            FUIItem_GoogleShop fuiItem_Reward = FUIItem_GoogleShop.GetFromPool(gObject);
            fuiItem_Reward.Parent = parent;
            return FUIItem_GoogleShopComponent.GetFromPool(fuiItem_Reward);
        }

        /// <summary>
        /// 设置数据
        /// </summary>
        /// <param name="info"></param>
        public void SetData(GoogleShopConfig info)
        {
            Id= info.Id;
            PricingPoint = info.Point;
            // Gold shows the total including the bonus and OldGold the base amount; for example,
            // GoldNum 1000 and ExtraGoldNum 200 show 1200 and 1000.
            GoldHelper.SetGold(fuiItem_GoogleShop.Gold,info.GoldNum+info.ExtraGoldNum);
            GoldHelper.SetGold(fuiItem_GoogleShop.OldGold,info.GoldNum);
            fuiItem_GoogleShop.VIPNum.text ="+"+GoldHelper.ToCommasNumber(info.VipExp);
            // This variant abbreviates the price before formatting it; the EN and iOS variants
            // pass the raw Price to Price_EN.
            fuiItem_GoogleShop.buyButton.title =ShopLanguageId.Price(GoldHelper.ToAbbreviationNumber(info.Price));
            SetParticle(info.Id);
            // Extra selects the badge: 0 hides it through controller page 0, and any other value
            // shows page 1 with an image named from the value, so 3 gives store_bq_03.
            if(info.Extra!=0)
            {
                fuiItem_GoogleShop.extraControl.selectedIndex=1;
                fuiItem_GoogleShop.Extra.url ="ui://Shop/store_bq_0"+info.Extra;
            }
            else
            {
                fuiItem_GoogleShop.extraControl.selectedIndex=0;
            }
        }
        
        private void SetParticle(long id)
        {
            // The effect asset name is built from the entry id, so id 5 loads store_icon_05.
            UnityEngine.GameObject gameObject = GiftBagHelper.GetEffectAssect("store_icon_0"+id);
            if (Wrapper != null)
            {
                // Destroys the previous effect before reusing the wrapper, so a pooled row that is
                // filled again does not keep its old effect object.
                UnityEngine.Object.Destroy(Wrapper.wrapTarget);
                Wrapper.wrapTarget = gameObject;
            }
            else
            {
                Wrapper = new GoWrapper(gameObject);
            }
            fuiItem_GoogleShop.Icon_Effect.SetNativeObject(Wrapper);
        }
        
        /// <summary>
        /// 设置EN数据
        /// </summary>
        /// <param name="info"></param>
        public void SetData_EN(GoogleShopConfig_EN info)
        {
            Id= info.Id;
            PricingPoint = info.Point;
            GoldHelper.SetGold(fuiItem_GoogleShop.Gold,info.GoldNum+info.ExtraGoldNum);
            GoldHelper.SetGold(fuiItem_GoogleShop.OldGold,info.GoldNum);
            fuiItem_GoogleShop.VIPNum.text ="+"+GoldHelper.ToCommasNumber(info.VipExp);
            fuiItem_GoogleShop.buyButton.title =ShopLanguageId.Price_EN(info.Price);    
            SetParticle(info.Id);
            if(info.Extra!=0)
            {
                fuiItem_GoogleShop.extraControl.selectedIndex=1;
                fuiItem_GoogleShop.Extra.url ="ui://Shop/store_bq_0"+info.Extra;
            }
            else
            {
                fuiItem_GoogleShop.extraControl.selectedIndex=0;
            }
        }

        /// <summary>
        /// 设置IOS数据
        /// </summary>
        /// <param name="info"></param>
        public void SetData_IOS(GoogleShopConfig_IOS info)
        {
            Id= info.Id;
            PricingPoint = info.Point;
            GoldHelper.SetGold(fuiItem_GoogleShop.Gold,info.GoldNum+info.ExtraGoldNum);
            GoldHelper.SetGold(fuiItem_GoogleShop.OldGold,info.GoldNum);
            fuiItem_GoogleShop.VIPNum.text ="+"+GoldHelper.ToCommasNumber(info.VipExp);
            fuiItem_GoogleShop.buyButton.title =ShopLanguageId.Price_EN(info.Price);
            SetParticle(info.Id);
            if(info.Extra!=0)
            {
                fuiItem_GoogleShop.extraControl.selectedIndex=1;
                fuiItem_GoogleShop.Extra.url ="ui://Shop/store_bq_0"+info.Extra;
            }
            else
            {
                fuiItem_GoogleShop.extraControl.selectedIndex=0;
            }
        }
        
        public void OnClickBuyButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // TestOrder 0 sends the click to a server-side test order instead of the store; any
            // other value uses the store for the current platform, and on other platforms the
            // click does nothing.
            if (WebConfigComponent.Instance.WebConfig.TestOrder == 0)
            {
                // Id is narrowed from long to int for the request.
                ShopHelper.TestOrderAsync((int)Id, PricingPoint).Coroutine();
            }
            else
            {
                if (Define.IsAndroid)
                {
                    Game.Scene.GetComponent<PaySdkComponent>().Pay("Google", PricingPoint);
                }
                else if (Define.IsIos)
                {
                    Game.Scene.GetComponent<PaySdkComponent>().Pay("Apple", PricingPoint);
                }
            }
        }

        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }
            
            base.Dispose();
            
            // The click handler is removed before the UI item is disposed, so the pooled button no
            // longer calls into this component.
            fuiItem_GoogleShop.buyButton.onClick.Remove(OnClickBuyButton);
            fuiItem_GoogleShop.Dispose();
            fuiItem_GoogleShop = null;
        }
    }
}
