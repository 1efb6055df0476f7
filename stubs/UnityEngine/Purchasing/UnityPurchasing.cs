// Stand-in for Unity IAP (UnityEngine.Purchasing): a store that knows the products it is given and
// answers unpaid: it initializes on the next frame, and every purchase fails with PaymentDeclined.
// Only a test may set TestStore.ApprovePurchases; then a purchase succeeds with a receipt in the
// Google Play form, made from the purchase itself, and the store keeps the purchase (StorePurchases),
// as a game server asks the store whether a receipt is one it issued, and consumes it once credited.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine.Purchasing
{
    public enum ProductType
    {
        Consumable = 0,
        NonConsumable = 1,
        Subscription = 2,
    }

    public enum InitializationFailureReason
    {
        PurchasingUnavailable = 0,
        NoProductsAvailable = 1,
        AppNotKnown = 2,
    }

    public enum PurchaseFailureReason
    {
        PurchasingUnavailable = 0,
        ExistingPurchasePending = 1,
        ProductUnavailable = 2,
        SignatureInvalid = 3,
        UserCancelled = 4,
        PaymentDeclined = 5,
        DuplicateTransaction = 6,
        Unknown = 7,
    }

    public enum PurchaseProcessingResult
    {
        Complete = 0,
        Pending = 1,
    }

    public enum FakeStoreUIMode
    {
        Default = 0,
        StandardUser = 1,
        DeveloperUser = 2,
    }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);

        void OnInitializeFailed(InitializationFailureReason error);

        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent);

        void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }

        void InitiatePurchase(Product product);

        void InitiatePurchase(Product product, string payload);

        void ConfirmPendingPurchase(Product product);
    }

    public interface IStoreExtension
    {
    }

    public interface IStoreConfiguration
    {
    }

    public interface IExtensionProvider
    {
        T GetExtension<T>() where T : IStoreExtension;
    }

    public interface IAppleExtensions : IStoreExtension
    {
        void RegisterPurchaseDeferredListener(Action<Product> callback);
    }

    public interface IGooglePlayConfiguration : IStoreConfiguration
    {
        void SetObfuscatedAccountId(string accountId);
    }

    public interface IMicrosoftConfiguration : IStoreConfiguration
    {
        bool useMockBillingSystem { get; set; }
    }

    public interface IPurchasingModule
    {
    }

    /// <summary>Not a Unity API: the switch only a test may turn, to have purchases paid.</summary>
    public static class TestStore
    {
        public static bool ApprovePurchases { get; set; }
    }

    /// <summary>
    /// Not a Unity API: the store's own record of the purchases it was paid for, one file a purchase
    /// token in the machine's temp folder, so that a game server in another process finds them too.
    /// </summary>
    public static class StorePurchases
    {
        private static readonly string folder = Path.Combine(Path.GetTempPath(), "store-stand-in-purchases");

        internal static void Add(string purchaseToken, string purchase)
        {
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, purchaseToken), purchase);
        }

        /// <summary>Whether the store issued the purchase token, not consumed, for that order of that product of that app, bought for that account (its obfuscatedAccountId).</summary>
        public static bool Issued(string orderId, string packageName, string productId, string purchaseToken, string accountId)
        {
            if (!Guid.TryParseExact(purchaseToken, "N", out _) || !File.Exists(Path.Combine(folder, purchaseToken)))
            {
                return false;
            }
            Dictionary<string, string> purchase = JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(Path.Combine(folder, purchaseToken)));
            return purchase["orderId"] == orderId && purchase["packageName"] == packageName && purchase["productId"] == productId
                && purchase["obfuscatedAccountId"] == accountId;
        }

        /// <summary>Consumes a purchase the server credited: the store keeps it no more, so no later server credits it again.</summary>
        public static void Consume(string purchaseToken)
        {
            File.Delete(Path.Combine(folder, purchaseToken));
        }
    }

    public class ProductDefinition
    {
        internal ProductDefinition(string id)
        {
            this.id = id;
        }

        public string id { get; }
    }

    public class Product
    {
        internal Product(ProductDefinition definition)
        {
            this.definition = definition;
        }

        public ProductDefinition definition { get; }

        public bool availableToPurchase => true;

        public string receipt { get; internal set; }

        public string transactionID { get; internal set; }
    }

    public class ProductCollection
    {
        private readonly Dictionary<string, Product> byId = new Dictionary<string, Product>();

        internal ProductCollection(IEnumerable<ProductDefinition> definitions)
        {
            foreach (ProductDefinition definition in definitions)
            {
                this.byId[definition.id] = new Product(definition);
            }
        }

        public Product WithID(string id)
        {
            return id != null && this.byId.TryGetValue(id, out Product product) ? product : null;
        }
    }

    public class PurchaseEventArgs
    {
        internal PurchaseEventArgs(Product purchasedProduct)
        {
            this.purchasedProduct = purchasedProduct;
        }

        public Product purchasedProduct { get; }
    }

    public class StandardPurchasingModule : IPurchasingModule
    {
        private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();

        public FakeStoreUIMode useFakeStoreUIMode { get; set; }

        public static StandardPurchasingModule Instance()
        {
            return instance;
        }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        internal readonly StoreConfiguration configuration = new StoreConfiguration();

        private ConfigurationBuilder()
        {
        }

        public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
        {
            return new ConfigurationBuilder();
        }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            this.definitions.RemoveAll(d => d.id == id);
            this.definitions.Add(new ProductDefinition(id));
            return this;
        }

        public T Configure<T>() where T : IStoreConfiguration
        {
            return (T)(object)this.configuration;
        }
    }

    internal class StoreConfiguration : IGooglePlayConfiguration, IMicrosoftConfiguration
    {
        internal string obfuscatedAccountId = "";

        public bool useMockBillingSystem { get; set; }

        public void SetObfuscatedAccountId(string accountId)
        {
            this.obfuscatedAccountId = accountId;
        }
    }

    public static class UnityPurchasing
    {
        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Store store = new Store(listener, builder);
            FrameUpdater.Add(() =>
            {
                if (builder.definitions.Count == 0)
                {
                    listener.OnInitializeFailed(InitializationFailureReason.NoProductsAvailable);
                }
                else
                {
                    listener.OnInitialized(store, store);
                }
                return false;
            });
        }
    }

    internal class Store : IStoreController, IExtensionProvider, IAppleExtensions
    {
        private readonly IStoreListener listener;
        private readonly StoreConfiguration configuration;

        internal Store(IStoreListener listener, ConfigurationBuilder builder)
        {
            this.listener = listener;
            this.configuration = builder.configuration;
            this.products = new ProductCollection(builder.definitions);
        }

        public ProductCollection products { get; }

        public T GetExtension<T>() where T : IStoreExtension
        {
            return (T)(object)this;
        }

        public void RegisterPurchaseDeferredListener(Action<Product> callback)
        {
        }

        public void InitiatePurchase(Product product)
        {
            this.InitiatePurchase(product, "");
        }

        /// <summary>Answers on the next frame: declined, unless a test approved purchases.</summary>
        public void InitiatePurchase(Product product, string payload)
        {
            FrameUpdater.Add(() =>
            {
                if (!TestStore.ApprovePurchases)
                {
                    this.listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return false;
                }
                // An order id is the store's for good, as a server checks it.
                string orderId = "GPA.stand-in." + Guid.NewGuid().ToString("N");
                string purchaseToken = Guid.NewGuid().ToString("N");
                string purchase = JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    { "orderId", orderId },
                    { "packageName", Application.identifier },
                    { "productId", product.definition.id },
                    { "purchaseToken", purchaseToken },
                    { "obfuscatedAccountId", this.configuration.obfuscatedAccountId },
                });
                StorePurchases.Add(purchaseToken, purchase);
                string payloadJson = JsonSerializer.Serialize(new Dictionary<string, string> { { "json", purchase }, { "signature", "" } });
                product.transactionID = orderId;
                product.receipt = JsonSerializer.Serialize(new Dictionary<string, string>
                {
                    { "Store", "GooglePlay" }, { "TransactionID", orderId }, { "Payload", payloadJson },
                });
                this.listener.ProcessPurchase(new PurchaseEventArgs(product));
                return false;
            });
        }

        public void ConfirmPendingPurchase(Product product)
        {
            product.receipt = null;
        }
    }
}
