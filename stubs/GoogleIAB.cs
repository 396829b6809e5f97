// Stand-in for Google In-App Billing as its Android plugin (Prime31) offers it. No store is reached: it
// holds the store's product list, which the host fills as the store's console would, and the products the
// player owns, and answers inside each call through GoogleIABManager. It answers unpaid: only a test's own
// call may make it accept payment.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Prime31
{
    public class GooglePurchase
    {
        public string productId { get; set; }
    }

    public class GoogleSkuInfo
    {
        public string productId { get; set; }
        public string price { get; set; }
    }

    public static class GoogleIAB
    {
        /// <summary>The store's product list: product id to price.</summary>
        public static readonly Dictionary<string, string> products = new Dictionary<string, string>();

        internal static bool paymentAccepted;
        private static bool started;
        private static readonly List<GooglePurchase> owned = new List<GooglePurchase>();

        public static void enableLogging(bool shouldEnable) { }

        public static void init(string publicKey)
        {
            started = !string.IsNullOrEmpty(publicKey);
            if (started)
                GoogleIABManager.billingSupportedEvent?.Invoke();
            else
                GoogleIABManager.billingNotSupportedEvent?.Invoke("billing needs the app's public key");
        }

        /// <summary>Answers with every owned purchase and the details of those skus that the store lists.</summary>
        public static void queryInventory(string[] skus)
        {
            if (!started)
            {
                GoogleIABManager.queryInventoryFailedEvent?.Invoke("billing is not initialised");
                return;
            }
            var details = skus.Where(products.ContainsKey).Select(sku => new GoogleSkuInfo { productId = sku, price = products[sku] }).ToList();
            GoogleIABManager.queryInventorySucceededEvent?.Invoke(owned.ToList(), details);
        }

        public static void purchaseProduct(string sku, string developerPayload)
        {
            if (!paymentAccepted)
            {
                Console.WriteLine("the store declines payment for " + sku);
                GoogleIABManager.purchaseFailedEvent?.Invoke("payment declined", 1);
                return;
            }
            var purchase = new GooglePurchase { productId = sku };
            owned.Add(purchase);
            Console.WriteLine("player buys " + sku);
            GoogleIABManager.purchaseSucceededEvent?.Invoke(purchase);
        }

        public static void consumeProduct(string sku)
        {
            GooglePurchase purchase = owned.FirstOrDefault(p => p.productId == sku);
            if (purchase == null)
            {
                GoogleIABManager.consumePurchaseFailedEvent?.Invoke(sku + " is not owned");
                return;
            }
            owned.Remove(purchase);
            GoogleIABManager.consumePurchaseSucceededEvent?.Invoke(purchase);
        }
    }

    public static class GoogleIABManager
    {
        public static Action billingSupportedEvent;
        public static Action<string> billingNotSupportedEvent;
        public static Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
        public static Action<string> queryInventoryFailedEvent;
        public static Action<GooglePurchase> purchaseSucceededEvent;
        public static Action<string, int> purchaseFailedEvent;
        public static Action<GooglePurchase> consumePurchaseSucceededEvent;
        public static Action<string> consumePurchaseFailedEvent;
    }
}
