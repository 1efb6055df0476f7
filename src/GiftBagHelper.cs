/*
 * Static helpers for gift packs. They build price-point lookups from discount configs, claim pack
 * rewards from the server, decide once per day whether to show promotion windows, and start
 * purchases. Each network method shows a waiting indicator and awaits a server call. On an error
 * code it logs, hides the indicator and returns early. Purchases first query the server for the
 * product's state and only then pass the price point to a test order or to the Google or Apple pay
 * call. The daily checks compare a per-player PlayerPrefs string with today's date derived from
 * server time.
 */
using ETModel;
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ETHotfix
{
    public static class GiftBagHelper
    {
        /// <summary>
        /// Google打折产品信息
        /// </summary>
        public static Dictionary<string, int> DiscountPoint_Dic()
        {
            Dictionary<string, int> dic = new Dictionary<string, int>();
            foreach (IConfig c in Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(DisCountGiftBagConfig)))
            {
                DisCountGiftBagConfig config = (DisCountGiftBagConfig)c;
                dic.Add(config.Point_1, (int)config.Id);
                dic.Add(config.Point_2, (int)config.Id);
            }
            return dic;
        }
        /// <summary>
        /// Ios打折产品信息
        /// </summary>
        public static Dictionary<string, int> DiscountPoint_IOS_Dic()
        {
            // Same two-keys-per-config mapping as DiscountPoint_Dic, read from the iOS config
            // table.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            foreach (IConfig c in Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(DisCountGiftBagConfig_IOS)))
            {
                DisCountGiftBagConfig_IOS config = (DisCountGiftBagConfig_IOS)c;
                dic.Add(config.Point_1, (int)config.Id);
                dic.Add(config.Point_2, (int)config.Id);
            }
            return dic;
        }


        /// <summary>
        /// 外区打折产品信息
        /// </summary>
        public static Dictionary<string, int> DiscountPoint_EN_Dic()
        {
            // Same two-keys-per-config mapping, read from the DisCountGiftBagConfig_EN table.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            foreach (IConfig c in Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(DisCountGiftBagConfig_EN)))
            {
                DisCountGiftBagConfig_EN config = (DisCountGiftBagConfig_EN)c;
                dic.Add(config.Point_1, (int)config.Id);
                dic.Add(config.Point_2, (int)config.Id);
            }
            return dic;
        }

        /// <summary>
        /// Claims the pack of the given type. The returned GiftBag replaces the copy in user info
        /// before any reward UI runs. Pack types other than the three handled below get only that
        /// update.
        /// </summary>
        public async static ETVoid RequestGiftBagGetAsync(EGiftBagType giftBagType)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_GiftBag_Get response = (MH2C_GiftBag_Get)await SessionComponent.Instance.Session.Call(new C2MH_GiftBag_Get()
            {
                GiftBagType = (int)giftBagType
            }, true);

            if (response.Error != ErrorCode.ERR_Success)
            {
                Log.Error("MH2C_GiftBag_Get：" + response.Error);
                Game.EventSystem.Run("HideWaiting");
                return;
            }
            Game.EventSystem.Run("HideWaiting");

            UserInfoComponent.Instance.UserInfo.GiftBag = response.GiftBag;
            switch (giftBagType)
            {
                case EGiftBagType.NewPlayer:
                    if (response.State == (int)EGetGiftBagState.ETGetGiftBagSuccess)
                    {
                        // On success with null Rewards nothing is shown and the login pack window
                        // is not closed. The ?. calls do nothing when that window component is
                        // absent.
                        if (response.Rewards != null) //渲染奖励
                            Game.Scene.GetComponent<FUILoginGiftBagComponent>()?.Over(MessageHelper.Clone(response.Rewards));
                    }
                    else
                    {
                        //关闭界面
                        Game.Scene.GetComponent<FUILoginGiftBagComponent>()?.Over();
                        FUITipComponent.Instance.ShowView(TipLanguageId.GetFail);
                    }

                    break;
                case EGiftBagType.Bind:
                case EGiftBagType.GoodEvaluateGiftBag:
                    if (response.State == (int)EGetGiftBagState.ETGetGiftBagSuccess)
                    {
                        if (response.Rewards != null) //渲染奖励
                        {
                            // Rewards are cloned before being handed to the award view, as in the
                            // NewPlayer case.
                            Game.EventSystem.Run("ShowView_Award", MessageHelper.Clone(response.Rewards));
                        }
                    }
                    else
                    {
                        FUITipComponent.Instance.ShowView(TipLanguageId.GetFail);
                    }
                    break;
            }
        }

        /// <summary>
        /// 今日是否已经显示首充礼包
        /// </summary>
        /// <returns></returns>
        public static bool GetIsShowFirstChargeGiftBag()
        {
            // Only reads the key and never saves today's stamp, so this keeps returning true until
            // another method saves the same key. The default "0" never equals a stamp, so a player
            // with no saved value gets true.
            var time1 = Game.Scene.GetComponent<PlayerPrefsComponent>().Load("FirstGiftBag_ToDay"+ UserInfoComponent.Instance.UserInfo.NPlayerId, "0");
            var time2 = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()).ToLocalTime();
            // The stamp is year_month_day with no zero padding. It comes from server UTC ticks
            // converted to device local time, so the day rolls over at local midnight.
            var time3 = time2.Year + "_" + time2.Month + "_" + time2.Day;
            if (time1.Equals(time3))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 今日是否已经显示折扣礼包
        /// </summary>
        /// <returns></returns>
        public static bool GetIsShowDiscountGiftBag()
        {
            var time1 = Game.Scene.GetComponent<PlayerPrefsComponent>().Load("DiscountGiftBag_ToDay" + UserInfoComponent.Instance.UserInfo.NPlayerId, "0");
            var time2 = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()).ToLocalTime();
            var time3 = time2.Year + "_" + time2.Month + "_" + time2.Day;
            if (time1.Equals(time3))
            {
                return false;
            }
            else
            {
                // Saves today's stamp before returning true. This returns true at most once per
                // player per local day, and the call itself uses up that day's showing.
                Game.Scene.GetComponent<PlayerPrefsComponent>().Save("DiscountGiftBag_ToDay" + UserInfoComponent.Instance.UserInfo.NPlayerId, time3);
                return true;
            }
        }

        /// <summary>
        /// 是否显示限购礼包
        /// </summary>
        /// <returns></returns>
        public static bool GetIsShowLimitGiftBag()
        {
            // Uses the same FirstGiftBag_ToDay key as GetIsShowFirstChargeGiftBag. Once this saves
            // today's stamp, that method also returns false for the rest of the day.
            var time1 = Game.Scene.GetComponent<PlayerPrefsComponent>().Load("FirstGiftBag_ToDay" + UserInfoComponent.Instance.UserInfo.NPlayerId, "0");
            var time2 = new DateTime(Game.Scene.GetComponent<HeartBeatComponent>().GetSeverUtcTicks()).ToLocalTime();
            var time3 = time2.Year + "_" + time2.Month + "_" + time2.Day;
            if (time1.Equals(time3))
            {
                return false;
            }
            else
            {
                Game.Scene.GetComponent<PlayerPrefsComponent>().Save("FirstGiftBag_ToDay" + UserInfoComponent.Instance.UserInfo.NPlayerId, time3);
                return true;
            }
        }

        public async static ETVoid BuyGiftBag(string PricingPoint)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_GiftBag_Query response =(MH2C_GiftBag_Query)await SessionComponent.Instance.Session.Call(new C2MH_GiftBag_Query()
            {   
                ProductId= PricingPoint
            }, true);
            if (response.Error != ErrorCode.ERR_Success)
            {
                Log.Error("C2MH_GiftBag_Query：" + response.Error);
                Game.EventSystem.Run("HideWaiting");
                return;
            }
            // State 0 lets the purchase go ahead; any other state shows the haveBuy tip instead.
            if (response.State == 0)
            {
                // The web-config test switch wins over the platform check. With the switch off on
                // a platform that is neither Android nor iOS, no payment starts.
                if (WebConfigComponent.Instance.WebConfig.TestOrder == (int)ETMarketTest.TestOrderOpen)
                {
                    ShopHelper.TestOrderAsync(111, PricingPoint).Coroutine();//用于编辑器测试
                }
                else if (Define.IsAndroid)
                {
                    Game.Scene.GetComponent<PaySdkComponent>().Pay("Google", PricingPoint);
                }
                else if (Define.IsIos)
                {
                    Game.Scene.GetComponent<PaySdkComponent>().Pay("Apple", PricingPoint);
                }
            }
            else
            {
                FUITipComponent.Instance.ShowView(TipLanguageId.haveBuy);
            }
            // Reached on both State branches, so the indicator is hidden whether or not a payment
            // started.
            Game.EventSystem.Run("HideWaiting");
        }

        /// <summary>
        ///请求折扣礼包界面
        /// </summary>
        /// <param name="type">0按钮请求，1登录请求</param>
        /// <returns></returns>
        public async static ETVoid RequestDiscountGiftBagInfoAsync(int type)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_GiftBag_Discount_Info response = (MH2C_GiftBag_Discount_Info)await SessionComponent.Instance.Session.Call(new C2MH_GiftBag_Discount_Info()
            {
                Type = type,
            }, true);
            if (response.Error != ErrorCode.ERR_Success)
            {
                Log.Error("C2MH_GiftBag_Discount_Info：" + response.Error);
                Game.EventSystem.Run("HideWaiting");
                return;
            }
            // Only State 0 passes data on, cloned, to the discount window if that window exists.
            // Other states just hide the indicator.
            if (response.State == 0)
            {
                Game.Scene.GetComponent<FUIDiscountGiftBagComponent>()?.SetData(MessageHelper.Clone(response).Info);
            }
            Game.EventSystem.Run("HideWaiting");
        }

        /// <summary>
        /// 购买折扣礼包
        /// </summary>
        /// <returns></returns>
        public async static ETVoid RequestBuyDiscountAsync(string PricingPoint)
        {
            Game.EventSystem.Run("ShowWaitingDefault");
            MH2C_GiftBag_Query response = (MH2C_GiftBag_Query)await SessionComponent.Instance.Session.Call(new C2MH_GiftBag_Query()
            {
                ProductId = PricingPoint
            }, true);
            if (response.Error != ErrorCode.ERR_Success)
            {
                Log.Error("C2MH_GiftBag_Query：" + response.Error);
                Game.EventSystem.Run("HideWaiting");
                return;
            }
            // Same flow as BuyGiftBag; only the tip for a non-zero State differs.
            if (response.State == 0)
            {
                if (WebConfigComponent.Instance.WebConfig.TestOrder == (int)ETMarketTest.TestOrderOpen)
                {
                    ShopHelper.TestOrderAsync(111, PricingPoint).Coroutine();//用于编辑器测试
                }
                else if (Define.IsAndroid)
                {
                    Game.Scene.GetComponent<PaySdkComponent>().Pay("Google", PricingPoint);
                }
                else if (Define.IsIos)
                {
                    Game.Scene.GetComponent<PaySdkComponent>().Pay("Apple", PricingPoint);
                }
            }
            else
            {
                FUITipComponent.Instance.ShowView(GiftBagLanguageId.Discount_Tip);
            }
            Game.EventSystem.Run("HideWaiting");
        }

        public static GameObject GetEffectAssect(string prefab)
        {
            // Loads the prefab from the lobby_effect bundle and returns a new instance on every
            // call. The caller owns that instance.
            var effectAsset = Game.Scene.GetComponent<ResourcesComponent>().GetAsset("lobby_effect.unity3d", prefab) as GameObject;
            return UnityEngine.Object.Instantiate(effectAsset);
        }
   
    }
}
