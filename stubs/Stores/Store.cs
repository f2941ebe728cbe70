// Stands in for the device's billing service (the store behind InappPurchasing; pause_game names its namespace).
// No payment can be made here: every purchase request is answered unpaid. Only a test's own call to
// ApproveNextPurchaseForTest (internal, visible to the Tests assembly alone) lets the next one request succeed.
using System;

namespace Stores
{
    public static class Store
    {
        static bool approveNext;

        /// <summary>Asks the store for productId; it answers at once through one of the two callbacks.</summary>
        public static void Purchase(string productId, Action<string> onPurchased, Action<string, string> onFailed)
        {
            if (approveNext)
            {
                approveNext = false;
                onPurchased(productId);
                return;
            }
            onFailed(productId, "unpaid");
        }

        internal static void ApproveNextPurchaseForTest()
        {
            approveNext = true;
        }
    }
}
