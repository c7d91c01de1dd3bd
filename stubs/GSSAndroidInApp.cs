// Stand-in for the store's in-app purchases (GSSAndroidInApp). No store is reached: every purchase
// stays unpaid, unless a test's own call has marked that item bought.
using System.Collections.Generic;
using UnityEngine;

namespace GSSAndroidInApp
{
    public interface IinAppPurchaseEvents
    {
        void PurchaseSuccessful(string Id);
    }

    public static class AndroidInAppPurchases
    {
        static readonly HashSet<string> bought = new HashSet<string>();

        static AndroidInAppPurchases() { Engine.resetting += bought.Clear; }

        /// <summary>For a test's own call only: the store will answer that item as paid.</summary>
        public static void MarkBought(string id) => bought.Add(id);

        public static void PurchaseItem(string id, IinAppPurchaseEvents listener)
        {
            Debug.Log("store: purchase " + id + (bought.Contains(id) ? ", paid" : ", unpaid"));
            if (bought.Contains(id)) listener.PurchaseSuccessful(id);
        }
    }
}
