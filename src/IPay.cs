/*
 * A payment contract: initialise the SDK, pay for a product id, and confirm a pending purchase by
 * transaction id.
 */
namespace ETHotfix
{
    public interface IPay
    {
        void InitSDK();
        void Pay(string productId);
        void ConfirmPendingPurchase(string transactionID);
    }
}
