/*
 * Registers an IPay under the name "Codapay" whose init, pay and confirm calls do nothing.
 */
namespace ETHotfix
{
	using IngameDebugConsole;
	using UnityEngine;

	[PaySdk("Codapay")]
	public class CodaPaySdk : IPay
	{
		public void InitSDK()
		{

		}

		public void Pay(string productId)
		{

		}

		public void ConfirmPendingPurchase(string transactionID)
		{

		}
	}
}
