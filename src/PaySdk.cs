using System;
using UnityEngine.Purchasing;

namespace ETHotfix
{
	/// <summary>
	/// The store listener a pay handler hands to UnityPurchasing.Initialize: each store callback goes
	/// on to the handler's method set in the matching field.
	/// </summary>
	public class PaySdk : IStoreListener
	{
		public Action<IStoreController, IExtensionProvider> _OnInitialized;
		public Action<InitializationFailureReason> _OnInitializeFailed;
		public Action<Product, PurchaseFailureReason> _OnPurchaseFailed;
		public Func<PurchaseEventArgs, PurchaseProcessingResult> _ProcessPurchase;

		public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
		{
			this._OnInitialized?.Invoke(controller, extensions);
		}

		public void OnInitializeFailed(InitializationFailureReason error)
		{
			this._OnInitializeFailed?.Invoke(error);
		}

		public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent)
		{
			return this._ProcessPurchase?.Invoke(purchaseEvent) ?? PurchaseProcessingResult.Pending;
		}

		public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
		{
			this._OnPurchaseFailed?.Invoke(product, failureReason);
		}
	}
}
