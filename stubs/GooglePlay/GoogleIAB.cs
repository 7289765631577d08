// Stand-in for the Java side of the Google Play billing plug-in (com.elroria.core.payments.googleplay.GoogleIAB) that
// the game's GoogleIAB calls through the Java bridge; the store itself is a billing service and is not rebuilt. It
// answers through UnitySendMessage to the listener object CorePaymentsGooglePlay, as the Java side does. Product details
// are those of the products asked for (titled by their ids, no price). Every purchase is refused as cancelled by the
// user; only a test's own call (PayNextPurchase, AddPaidPurchase) makes the store report a paid one. A paid purchase is
// owned until it is consumed, and its receipt is one that this store issued (Issued), which the game server stand-in
// checks.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine;

namespace com.elroria.core.payments.googleplay
{
    [JavaClass("com.elroria.core.payments.googleplay.GoogleIAB")]
    public class GoogleIAB
    {
        private const string Listener = "CorePaymentsGooglePlay";
        private const int UserCancelled = -1005;

        private static readonly GoogleIAB Store = new GoogleIAB();
        private static readonly HashSet<string> issued = new HashSet<string>();
        private static readonly List<Purchase> owned = new List<Purchase>();
        private static bool nextPurchasePaid;

        public static GoogleIAB instance()
        {
            return Store;
        }

        /// <summary>A test's own call: the next purchase is paid.</summary>
        public static void PayNextPurchase()
        {
            lock (owned) nextPurchasePaid = true;
        }

        /// <summary>A test's own call: a paid purchase of the product that was not consumed (an earlier run's); its JSON.</summary>
        public static string AddPaidPurchase(string sku)
        {
            lock (owned)
            {
                Purchase purchase = Issue(sku, "");
                owned.Add(purchase);
                return purchase.Json;
            }
        }

        /// <summary>Whether this store issued the purchase (its JSON), as a server checks a purchase's signature.</summary>
        public static bool Issued(string purchaseJson)
        {
            lock (owned) return issued.Contains(purchaseJson);
        }

        /// <summary>The purchases paid and not consumed.</summary>
        public static int OwnedCount
        {
            get { lock (owned) return owned.Count; }
        }

        public void init(string publicKey, bool debug)
        {
            Send("onBillingSupported", "");
        }

        public void queryInventory()
        {
            lock (owned) Send("queryInventoryFinished", "[" + string.Join(",", owned.Select(p => p.Json)) + "]");
        }

        public void queryDetails(string skus)
        {
            var details = skus.Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(sku => new { productId = sku, title = sku, description = "", priceAsString = "", currency = "" });
            Send("onQueryDetailsFinished", JsonSerializer.Serialize(details));
        }

        public void purchaseProduct(string sku, string developerPayload)
        {
            lock (owned)
            {
                if (!nextPurchasePaid)
                {
                    Send("onPurchaseFailed", JsonSerializer.Serialize(new { response = UserCancelled, message = "User cancelled." }));
                    return;
                }
                nextPurchasePaid = false;
                Purchase purchase = Issue(sku, developerPayload);
                owned.Add(purchase);
                Send("onPurchaseFinished", purchase.Json);
            }
        }

        public void consumeProduct(string token)
        {
            lock (owned)
            {
                Purchase purchase = owned.FirstOrDefault(p => p.Token == token);
                if (purchase == null) return;
                owned.Remove(purchase);
                Send("onConsumeFinished", purchase.Json);
            }
        }

        public void consumeProducts(string tokens)
        {
            foreach (string token in tokens.Split(',')) consumeProduct(token);
        }

        private static Purchase Issue(string sku, string developerPayload)
        {
            string token = Guid.NewGuid().ToString("N");
            var purchase = new Purchase
            {
                Token = token,
                Json = JsonSerializer.Serialize(new
                {
                    orderId = "GPA." + token.Substring(0, 16), productId = sku, purchaseToken = token, developerPayload
                })
            };
            issued.Add(purchase.Json);
            return purchase;
        }

        private static void Send(string method, string message)
        {
            AndroidJava.UnitySendMessage(Listener, method, message);
        }

        private class Purchase
        {
            public string Token;
            public string Json;
        }
    }
}
