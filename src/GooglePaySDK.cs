/*
 * Connects Unity IAP for Google Play to the game's IPay contract under the name "Google". On
 * Android only, InitSDK registers every shop, gift-bag and discount product as consumable and
 * starts UnityPurchasing with a PaySdk listener that forwards to this class's callbacks. Once
 * OnInitialized has stored the controller, Pay can start a store purchase. ProcessPurchase unpacks
 * the Google receipt, parks the Product in productDic by order id, asks the server to verify it,
 * and returns Pending. ConfirmPendingPurchase, called after the server reports the order as
 * verified, finishes the store transaction and removes the entry.
 */
namespace ETHotfix
{
    using System;
    using System.Collections.Generic;
    using ETModel;
    using LitJson;
    using UnityEngine;
    using UnityEngine.Purchasing;
    using UnityEngine.Purchasing.Security;
    
    [PaySdk("Google")]
    public class GooglePaySDK : IPay
    {
        /// <summary>
        /// Listener object passed to UnityPurchasing.Initialize; it is rebuilt on each InitSDK
        /// call.
        /// </summary>
        private PaySdk paySdk;
        /// <summary>
        /// Both store references are static, so they are shared by all GooglePaySDK instances;
        /// IsInitialized reads them.
        /// </summary>
        private static IStoreController m_StoreController;
        private static IExtensionProvider m_StoreExtensionProvider;

        /// <summary>
        /// 初始化SDK
        /// </summary>
        public void InitSDK()
        {
            // Other platforms return before touching the store, so IsInitialized stays false.
            if (!Define.IsAndroid)
            {
                return;
            }

            try
            {
                // PaySdk holds these four callbacks and is the listener passed to
                // UnityPurchasing.Initialize, which is how store events reach the methods below.
                paySdk = new PaySdk
                {
                    _OnInitialized = OnInitialized,
                    _OnInitializeFailed = OnInitializeFailed,
                    _OnPurchaseFailed = OnPurchaseFailed,
                    _ProcessPurchase = ProcessPurchase
                };

                var module = StandardPurchasingModule.Instance();
                // The fake store UI mode only affects the simulated store, not a real device
                // store.
                module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;
                var builder = ConfigurationBuilder.Instance(module);
                //google模拟测试
                builder.Configure<IMicrosoftConfiguration>().useMockBillingSystem = false;
                //专门针对 Google 的配置
                var google = builder.Configure<IGooglePlayConfiguration>();
                //为谷歌设置游戏id
                google.SetObfuscatedAccountId(UserInfoComponent.Instance.UserInfo.NPlayerId.ToString());
                Log.Error("InitSDK:"+UserInfoComponent.Instance.UserInfo.NPlayerId.ToString());
                // English uses the _EN config tables and every other language uses the base
                // tables; both branches register the same three kinds of product.
                if (LanguageComponent.Instance.LanguageType == ELanguageType.EN)
                {
                    IConfig[] listConfigs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(GoogleShopConfig_EN));
                    foreach (GoogleShopConfig_EN informationConfig in listConfigs)
                    {
                        //添加商品
                        builder.AddProduct(informationConfig.Point, ProductType.Consumable);
                    }
                    IConfig[] listConfigs2 = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(GiftBagConfig_EN));
                    foreach (GiftBagConfig_EN informationConfig in listConfigs2)
                    {
                        //添加商品
                        builder.AddProduct(informationConfig.Point, ProductType.Consumable);
                    }
                    //折扣礼包
                    IConfig[] listConfigs3 = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(DisCountGiftBagConfig_EN));
                    foreach (DisCountGiftBagConfig_EN informationConfig in listConfigs3)
                    {
                        // Each discount gift bag registers two products, one for each of its
                        // points.
                        builder.AddProduct(informationConfig.Point_1, ProductType.Consumable);
                        builder.AddProduct(informationConfig.Point_2, ProductType.Consumable);
                    }
                }
                else
                {
                    IConfig[] listConfigs = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(GoogleShopConfig));
                    foreach (GoogleShopConfig informationConfig in listConfigs)
                    {
                        //添加商品
                        builder.AddProduct(informationConfig.Point, ProductType.Consumable);
                    }
                    IConfig[] listConfigs2 = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(GiftBagConfig));
                    foreach (GiftBagConfig informationConfig in listConfigs2)
                    {
                        //添加商品
                        builder.AddProduct(informationConfig.Point, ProductType.Consumable);
                    }
                    //折扣礼包
                    IConfig[] listConfigs3 = Game.Scene.GetComponent<ConfigComponent>().GetAll(typeof(DisCountGiftBagConfig));
                    foreach (DisCountGiftBagConfig informationConfig in listConfigs3)
                    {
                        builder.AddProduct(informationConfig.Point_1, ProductType.Consumable);
                        builder.AddProduct(informationConfig.Point_2, ProductType.Consumable);
                    }
                }

                
                // 初始化
                UnityPurchasing.Initialize(paySdk, builder);
            }
            catch (Exception e)
            {
                // Any exception during setup is only logged; IsInitialized stays false, so the
                // next Pay call runs InitSDK again.
                Log.Error("初始化google支付sdk异常：" + e);
                // 初始化失败    
            }
        }

        private bool IsInitialized
        {
            get
            {
                return m_StoreController != null && m_StoreExtensionProvider != null;
            }
        }

        /// <summary>
        /// Stores the references that Pay and ConfirmPendingPurchase use; until this runs, Pay only
        /// hides the waiting view and calls InitSDK again.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Log.Info("google pay sdk 初始化成功");
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions;
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Log.Info("Billing failed to initialize!");
            // Only these three reasons get a specific log; any other reason logs just the generic
            // line.
            switch (error)
            {
                case InitializationFailureReason.AppNotKnown:
                    Log.Error("Is your App correctly uploaded on the relevant publisher console?");
                    break;
                case InitializationFailureReason.PurchasingUnavailable:
                    // Ask the user if billing is disabled in device settings.
                    Log.Error("Billing disabled!");
                    break;
                case InitializationFailureReason.NoProductsAvailable:
                    // Developer configuration error; check product metadata.
                    Log.Error("No products available for purchase!");
                    break;
            }
        }
        
        public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
        {
            Log.Info($"Purchase failed: {product.definition.id}");	
            Log.Info(failureReason.ToString());
            
            // Closes the waiting view opened by Pay and shows the generic payment-failure tip for
            // every failure reason.
            Game.EventSystem.Run("HideWaiting");
            
            FUITipComponent.Instance.ShowView(TipLanguageId.PayFail);
            
        }

        /// <summary>
        /// Returns Pending on every path, so the store purchase completes only through
        /// ConfirmPendingPurchase after server verification. An empty receipt skips parsing and the
        /// server call.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent)
        {   
            string purchase = purchaseEvent.purchasedProduct.receipt;
            string purchaseToken = "";
            string packageName = Application.identifier;
            string oderAccountId = "";
            
            if (!string.IsNullOrEmpty(purchase))
            {
                // The receipt is nested JSON: its Payload string is itself JSON, whose json field
                // is a further JSON string holding the Google purchase data, and each level is
                // parsed from a string.
                JsonData json = JsonMapper.ToObject(JsonMapper.ToObject(purchase)["Payload"].ToString());
                JsonData jsonData=JsonMapper.ToObject(json["json"].ToString());
                purchaseToken = jsonData["purchaseToken"].ToString();
                // The package name is taken from the receipt, so a purchase made under another app
                // id fails the check below and is not sent to the server.
                packageName = jsonData["packageName"].ToString();
                string oderProductId = jsonData["productId"].ToString();
                // The Google order id serves as the transaction id, which is both the productDic
                // key and the id sent to the server.
                string transactionID = jsonData["orderId"].ToString();
                oderAccountId = jsonData["obfuscatedAccountId"].ToString();
                if (packageName.Equals(Application.identifier))
                {
                    // The two first-charge gift bag ids are forwarded only while the user's
                    // FirstCharge flag is unset; once it is set, nothing is stored or sent for
                    // them.
                    if (oderProductId.Equals("joker.product.giftbag.1")||oderProductId.Equals("joker.product.en.giftbag.1"))
                    {
                        if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
                        {
                            // Stored before the request so that the verified result can find the
                            // product to confirm.
                            productDic[transactionID] = purchaseEvent.purchasedProduct;
                            // Started as a coroutine that is not awaited, so the purchase callback
                            // returns Pending at once.
                            ShopHelper.ProductOrderAsync(transactionID, packageName, purchaseToken, oderProductId,EPayChannel.Google)
                                .Coroutine();
                        }
                    }
                    else
                    {
                        productDic[transactionID] = purchaseEvent.purchasedProduct;
                        ShopHelper.ProductOrderAsync(transactionID, packageName, purchaseToken, oderProductId,EPayChannel.Google)
                            .Coroutine();
                    }
                }
            }

            Game.EventSystem.Run("HideWaiting");
            return PurchaseProcessingResult.Pending;
        }

        public void ConfirmPendingPurchase(string transactionID)
        {
            // Unknown ids are ignored, and the entry is removed after confirming, so a repeated
            // call for the same id does nothing.
            if (productDic.TryGetValue(transactionID, out Product product))
            {
                m_StoreController.ConfirmPendingPurchase(product);
                productDic.Remove(transactionID);
            }
        }

        /// <summary>
        /// 发送支付请求
        /// </summary>
        /// <param name="productId"></param>
        public void Pay(string productId)
        {
            // 打开等待界面
            Game.EventSystem.Run("ShowWaitingDefault");

            // Platform specific deferred purchases are handled by this delegate.
            if (IsInitialized)
            {
                // WithID returns null for ids that InitSDK did not register, and that case is
                // handled below.
                var product = m_StoreController.products.WithID(productId);
        
                // Unknown or unavailable products only close the waiting view; no tip is shown.
                if (product != null && product.availableToPurchase)
                {
                    Log.Info(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));

                    // 完成购买
                    m_StoreController.InitiatePurchase(product, "helper111110000");
                }
                else
                {
                    // 关闭等待界面
                    Game.EventSystem.Run("HideWaiting");
                }
            }
            else
            {
                // 关闭等待界面
                Game.EventSystem.Run("HideWaiting");
                
                // Retries initialization so that a later Pay call can succeed; this call itself
                // does not start a purchase.
                InitSDK();
            }
        }

        /// <summary>
        /// Maps a Google order id to the purchased Product between ProcessPurchase and
        /// ConfirmPendingPurchase; a repeated order id overwrites the earlier entry.
        /// </summary>
        private readonly Dictionary<string, Product> productDic = new Dictionary<string, Product>();
    }
}
