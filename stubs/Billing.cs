// Stand-in for Prime31's in-app billing plugin: there is no store, so every purchase answers unpaid and
// restore finds nothing. Only a test may mark a product paid (MarkPaidForTest).
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
    public static class IAP
    {
        static readonly HashSet<string> paidForTest = new HashSet<string>();

        // Test hook: the next purchase of productId answers paid, once.
        public static void MarkPaidForTest(string productId) { paidForTest.Add(productId); }

        public static void purchaseConsumableProduct(string productId, Action<bool, string> completionHandler) { Purchase(productId, completionHandler); }
        public static void purchaseNonconsumableProduct(string productId, Action<bool, string> completionHandler) { Purchase(productId, completionHandler); }

        static void Purchase(string productId, Action<bool, string> completionHandler)
        {
            bool paid = productId != null && paidForTest.Remove(productId);
            if (completionHandler == null) return;
            if (paid) completionHandler(true, productId);
            else completionHandler(false, productId + ": purchase not completed (billing unavailable)");
        }

        // The handler is called once per restored product id; with nothing bought, it is never called.
        public static void restoreCompletedTransactions(Action<string> completionHandler)
        {
            Debug.Log("IAP: restore found no purchases");
        }
    }
}
