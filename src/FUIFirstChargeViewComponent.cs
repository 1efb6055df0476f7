/*
 * Shows the first-charge gift bag popup. Show, ShowWithNoTip and JumpShow differ only in tip
 * visibility and the recorded origin; each reloads the price point and button price before
 * opening. Closing with the checkbox selected stores today's local date under a per-player key,
 * and closing after JumpShow reopens the shop. Buying first checks whether the bag is already
 * owned.
 */
using System;
using ETModel;
using FairyGUI;
using UnityEngine;

namespace ETHotfix
{
    [ObjectSystem]
    public class FUIFirstChargeViewComponentAwakeSystem : AwakeSystem<FUIFirstChargeViewComponent>
    {
        /// <summary>
        /// Called by the framework when the component is created.
        /// </summary>
        public override void Awake(FUIFirstChargeViewComponent self)
        {
            self.Awake();
        }
    }

	public class FUIFirstChargeViewComponent : WindowComponent
	{
        private FUIFirstChargeView mainView;
        private string PricingPoint;
        private E_JumpViewType OpenViewType;

        public void Awake()
		{
            CreateView();
            mainView.buyButton.onClick.Add(OnClickFirstBuyButton);
            mainView.closeButton.onClick.Add(OnClickCloseButton);
        }

		private void CreateView()
        {
            FUIComponent mUIComponent = Game.Scene.GetComponent<FUIComponent>();

            mainView = FUIFirstChargeView.CreateInstance();
            mainView.Name = "FirstChargeView";
            mainView.MakeFullScreenAndCenter();

            Window = mainView.AddComponent<FUIWindowComponent>();
            IsAnim = true;
            mUIComponent.Add(mainView, false);
        }

        public override void Show()
        {
            mainView.Tip.visible = true;
            OpenViewType = E_JumpViewType.None;
            SetGiftBagInfo();
            base.Show();
        }

        public void ShowWithNoTip()
        {
            mainView.Tip.visible = false;
            OpenViewType = E_JumpViewType.None;
            SetGiftBagInfo();
            base.Show();
        }

        public void JumpShow(E_JumpViewType type)
        {
            mainView.Tip.visible = false;
            OpenViewType = type;
            SetGiftBagInfo();
            base.Show();
        }

        private void SetGiftBagInfo()
        {
            // iOS and English show the raw price through Price_EN; the default table abbreviates
            // the price first.
            if (Define.IsIos)
            {
                GiftBagConfig_IOS Config = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig_IOS), (int)EGiftBagType.FirstCharge) as GiftBagConfig_IOS;
                PricingPoint = Config.Point;
                mainView.buyButton.title = ShopLanguageId.Price_EN(Config.Price);
            }
            else if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
            {
                GiftBagConfig_EN Config = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig_EN), (int)EGiftBagType.FirstCharge) as GiftBagConfig_EN;
                PricingPoint = Config.Point; 
                mainView.buyButton.title = ShopLanguageId.Price_EN(Config.Price);
            }
            else
            {
                GiftBagConfig Config = Game.Scene.GetComponent<ConfigComponent>().Get(typeof(GiftBagConfig), (int)EGiftBagType.FirstCharge) as GiftBagConfig;
                PricingPoint = Config.Point;
                mainView.buyButton.title = ShopLanguageId.Price(GoldHelper.ToAbbreviationNumber(Config.Price));
            }
           
        }

        private void OnClickCloseButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            Hide();
            if (mainView.Btn_Select.selected)
            {
                // Server UTC ticks converted to local time and stored as Year_Month_Day, without
                // zero padding.
                var Time = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks(), DateTimeKind.Utc).ToLocalTime();
                string LastTime = Time.Year + "_" + Time.Month + "_" + Time.Day;
                // The key ends with the player id, so each account on the device keeps its own
                // date.
                Game.Scene.GetComponent<PlayerPrefsComponent>().Save<string>("FirstGiftBag_ToDay" + UserInfoComponent.Instance.UserInfo.NPlayerId, LastTime);
            }
            if (OpenViewType != E_JumpViewType.None)
            {
                Game.Scene.GetComponent<FUIShopComponent>().Show();
            }
        }

        private void OnClickFirstBuyButton()
        {
            MusicSoundComponent.Instance.PlayButtonClickSound();
            // When the bag is already bought, gift bag views are refreshed, a tip is shown and the
            // popup closes without a purchase.
            if (UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
            {
                Game.EventSystem.Run("RefreshGiftBag");
                FUITipComponent.Instance.ShowView(TipLanguageId.haveBuy);
                Hide();
                return;
            }
            // The purchase is not awaited, so the popup closes at once.
            GiftBagHelper.BuyGiftBag(PricingPoint).Coroutine();
            Hide();
        }

        public override void Dispose()
        {
            if (this.IsDisposed) { return; }
            base.Dispose();
        }
    }
}
