// Stand-in for the app store's in-app purchase service that IAP_Bulb uses. Plain C#, no Unity
// types, no real payments: every purchase comes back unpaid (failed) unless a test replaces the
// Pay hook. It records each paid product in Bought and each failed one in Failed.
using System;
using System.Collections.Generic;

namespace Store
{
    public class AppStore
    {
        /// <summary>
        /// Decides whether the payment for a product goes through. The default never pays. Only
        /// tests should replace it, for example <c>AppStore.Pay = id =&gt; true;</c>, and should
        /// put the default back afterwards.
        /// </summary>
        public static Func<string, bool> Pay = productId => false;

        private readonly List<string> products = new List<string>();

        /// <summary>Product ids of the paid purchases, in order.</summary>
        public readonly List<string> Bought = new List<string>();
        /// <summary>Product ids of the failed purchases, in order.</summary>
        public readonly List<string> Failed = new List<string>();

        /// <summary>Adds a product to the catalogue; only products in it can be bought.</summary>
        public void AddProduct(string productId)
        {
            if (!products.Contains(productId))
            {
                products.Add(productId);
            }
        }

        /// <summary>
        /// Buys a product and calls paid(productId) or failed(productId, reason) before
        /// returning. An unknown product, or a payment that Pay refuses, fails.
        /// </summary>
        public void Purchase(string productId, Action<string> paid, Action<string, string> failed)
        {
            string reason = null;
            if (!products.Contains(productId))
            {
                reason = "unknown product";
            }
            else if (!Pay(productId))
            {
                reason = "payment failed";
            }

            if (reason != null)
            {
                Failed.Add(productId);
                if (failed != null)
                {
                    failed(productId, reason);
                }
                return;
            }

            Bought.Add(productId);
            if (paid != null)
            {
                paid(productId);
            }
        }
    }
}
