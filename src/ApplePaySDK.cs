/*
 * Connects Unity IAP callbacks for the Apple store to the game's IPay contract, under the name
 * "Apple". InitSDK has an empty body, so the store references are set only when OnInitialized is
 * invoked, and Pay starts purchases only after that. ProcessPurchase parks each bought Product in
 * productDic by transaction id, sends the receipt to the server through
 * ShopHelper.ProductOrderAsync, and returns Pending. The store transaction finishes only when
 * ConfirmPendingPurchase is later called with the same transaction id, after the server reports a
 * verified order.
 */
namespace ETHotfix
{
    using System;
    using System.Collections.Generic;
    using LitJson;
    using UnityEngine;
    using UnityEngine.Purchasing;
    
    [PaySdk("Apple")]
    public class ApplePaySDK : IPay
    {
        private PaySdk paySdk;
        /// <summary>
        /// Static, so the controller set by OnInitialized is shared by every ApplePaySDK instance.
        /// </summary>
        private static IStoreController m_StoreController; 
        private IAppleExtensions m_StoreExtensionProvider;
        
        public void InitSDK()
        {
        }
        
        /// <summary>
        /// True only after OnInitialized has set both references; until then Pay hides the waiting
        /// view instead of starting a purchase.
        /// </summary>
        private bool IsInitialized
        {
            get
            {
                return m_StoreController != null && m_StoreExtensionProvider != null;
            }
        }

        /// <summary>
        /// Stores the controller and the Apple-specific extension, both of which IsInitialized
        /// requires, and registers a deferred-purchase listener.
        /// </summary>
        public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
        {
            Log.Info("apple pay sdk 初始化成功");
            // Purchasing has succeeded initializing. Collect our Purchasing references.
            // Overall Purchasing system, configured with products for this application.
            m_StoreController = controller;
            // Store specific subsystem, for accessing device-specific store features.
            m_StoreExtensionProvider = extensions.GetExtension<IAppleExtensions>();
        
            // Deferred purchases are only logged; the waiting view and tips are left as they are.
            m_StoreExtensionProvider.RegisterPurchaseDeferredListener(product => {
                Log.Info("Purchase deferred: " + product.definition.id);
            });
        }

        public void OnInitializeFailed(InitializationFailureReason error)
        {
            Log.Info("Billing failed to initialize!");
            // Reasons not listed here get only the generic log line above.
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
            // Closes the waiting view opened by Pay and shows the generic payment-failure tip,
            // whatever the failure reason.
            Log.Info($"Purchase failed: {product.definition.id}");	
            Log.Info(failureReason.ToString());
            
            Game.EventSystem.Run("HideWaiting");
            
            FUITipComponent.Instance.ShowView(TipLanguageId.PayFail);
            
        }

        /// <summary>
        /// Maps a store transaction id to the Product received in ProcessPurchase until
        /// ConfirmPendingPurchase confirms it and removes the entry; a repeated transaction id
        /// overwrites the earlier product.
        /// </summary>
        private readonly Dictionary<string, Product> productDic = new Dictionary<string, Product>();
        /// <summary>
        /// Returns Pending on every path, so the purchase stays open in the store until it is
        /// confirmed after server verification. An empty receipt skips the server call but still
        /// hides the waiting view.
        /// </summary>
        public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent)
        {   
            string purchase = purchaseEvent.purchasedProduct.receipt;
            string payload = "";
            string packageName = Application.identifier;
            string oderAccountId = "";
            
            if (!string.IsNullOrEmpty(purchase))
            {
                // The receipt is JSON; its Payload string is sent to the server in the
                // purchase-token slot of ProductOrderAsync.
                payload = JsonMapper.ToObject(purchase)["Payload"].ToString();
                string transactionID = purchaseEvent.purchasedProduct.transactionID;
                if (packageName.Equals(Application.identifier))
                {
                    if (oderAccountId.Equals("joker.product.ios.giftbag.1"))
                    {
                        if (!UserInfoComponent.Instance.GetGiftBagState(EGiftBagType.FirstCharge))
                        {
                            //先存储
                            productDic[transactionID] = purchaseEvent.purchasedProduct;
                            ShopHelper.ProductOrderAsync(transactionID, packageName, payload, oderAccountId,EPayChannel.Apple)
                                .Coroutine();
                        }
                    }
                    else
                    {
                        //先存储
                        productDic[transactionID] = purchaseEvent.purchasedProduct;
                        // The product is stored before the server call so ConfirmPendingPurchase
                        // can find it when the verified result comes back; the request runs as a
                        // coroutine that is not awaited.
                        ShopHelper.ProductOrderAsync(transactionID, packageName, payload, oderAccountId,EPayChannel.Apple)
                            .Coroutine();
                    }
                }
            }

            Game.EventSystem.Run("HideWaiting");
            return PurchaseProcessingResult.Pending;
        }

        /// <summary>
        /// 发送购买请求
        /// </summary>
        /// <param name="productId">产品ID</param>
        public void Pay(string productId)
        {
            // Shown before any check; each path below that does not start a purchase hides it
            // again.
            Game.EventSystem.Run("ShowWaitingDefault");

            // Platform specific deferred purchases are handled by this delegate.
            if (IsInitialized)
            {
                var product = m_StoreController.products.WithID(productId);
        
                // Ids unknown to the store (WithID returns null) and products marked unavailable
                // close the waiting view without showing any tip.
                if (product != null && product.availableToPurchase)
                {
                    Log.Info(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
                    m_StoreController.InitiatePurchase(product);
                }
                else{
                    Game.EventSystem.Run("HideWaiting");
                }
            }
            else{
                Game.EventSystem.Run("HideWaiting");
                InitSDK();
            }
        }

        public void ConfirmPendingPurchase(string transactionID)
        {
            // Unknown or already confirmed transaction ids are ignored, so a second confirmation
            // for the same id does nothing.
            if (productDic.TryGetValue(transactionID, out Product product))
            {
                m_StoreController.ConfirmPendingPurchase(product);
                productDic.Remove(transactionID);
            }
        }
    }
}
