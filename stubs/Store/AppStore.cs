// Stand-in for the app store's billing service, which cannot be reached here. No one pays: every
// purchase answers unpaid, unless a test's own call to CompleteNextPurchase has come first.
using System;

namespace Store
{
    public static class AppStore
    {
        static bool completeNext;

        /// <summary>For tests only: the next purchase completes.</summary>
        public static void CompleteNextPurchase() => completeNext = true;

        public static void Purchase(string productId, Action<string> onPurchased, Action<string, string> onFailed)
        {
            bool paid = completeNext;
            completeNext = false;
            if (paid) onPurchased(productId);
            else onFailed(productId, "unpaid");
        }
    }
}
