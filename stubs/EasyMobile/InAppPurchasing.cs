// Stand-in for EasyMobile.InAppPurchasing (EasyMobile's billing module over the store, not available here): initialized, but every purchase and restore is answered unpaid (PurchaseFailed / RestoreFailed) and nothing is owned; only a test's own call to SetStandInAnswerPaid makes it answer paid.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace EasyMobile
{
    public static class InAppPurchasing
    {
        public static event Action<IAPProduct> PurchaseSucceeded;
        public static event Action<IAPProduct> PurchaseFailed;
        public static event Action RestoreSucceeded;
        public static event Action RestoreFailed;

        private static bool sAnswerPaid;
        private static readonly HashSet<string> sOwnedProductIds = new HashSet<string>();

        /// <summary>
        /// For tests only: true makes later purchases and restores succeed. The game never calls
        /// this, so in play every answer is unpaid.
        /// </summary>
        public static void SetStandInAnswerPaid(bool paid)
        {
            sAnswerPaid = paid;
            if (!paid)
                sOwnedProductIds.Clear();
        }

        public static bool IsInitialized()
        {
            // This stub always returns true, whereas EasyMobile reports true only once the store
            // has finished initializing.
            return true;
        }

        public static IAPProduct GetIAPProductByName(string productName)
        {
            IAPProduct[] products = EM_Settings.InAppPurchasing.Products;
            if (products == null || productName == null)
                return null;
            foreach (IAPProduct product in products)
            {
                if (product.Name.Equals(productName))
                    return product;
            }
            return null;
        }

        public static IAPProduct GetIAPProductById(string productId)
        {
            IAPProduct[] products = EM_Settings.InAppPurchasing.Products;
            if (products == null || productId == null)
                return null;
            foreach (IAPProduct product in products)
            {
                if (product.Id.Equals(productId))
                    return product;
            }
            return null;
        }

        public static void Purchase(string productName)
        {
            IAPProduct product = GetIAPProductByName(productName);
            if (product == null)
            {
                Debug.Log("Purchase FAILED: Not found product with name: " + productName);
            }
            Answer(product);
        }

        public static void PurchaseProductByName(string productName)
        {
            Purchase(productName);
        }

        public static void PurchaseWithId(string productId)
        {
            IAPProduct product = GetIAPProductById(productId);
            if (product == null)
            {
                Debug.Log("PurchaseWithId FAILED: Not found product with id: " + productId);
            }
            Answer(product);
        }

        private static void Answer(IAPProduct product)
        {
            // The events fire at once, inside the caller's Purchase call, whereas EasyMobile
            // raises them later from the store's purchase callback.
            if (sAnswerPaid && product != null)
            {
                if (product.Type != ProductType2.Consumable)
                    sOwnedProductIds.Add(product.Id);
                Debug.Log("[IAP stand-in] purchase paid: " + product.Name);
                if (PurchaseSucceeded != null)
                    PurchaseSucceeded(product);
                return;
            }
            Debug.Log("[IAP stand-in] purchase not paid: " + (product != null ? product.Name : "unknown product"));
            if (PurchaseFailed != null)
                PurchaseFailed(product);
        }

        public static void RestorePurchases()
        {
            if (sAnswerPaid)
            {
                Debug.Log("[IAP stand-in] restore succeeded");
                if (RestoreSucceeded != null)
                    RestoreSucceeded();
                return;
            }
            Debug.Log("[IAP stand-in] restore failed: nothing was bought");
            if (RestoreFailed != null)
                RestoreFailed();
        }

        public static bool IsProductOwned(string productName)
        {
            // Ownership lives only in this in-memory set, which paid non-consumable answers fill
            // and SetStandInAnswerPaid(false) empties, rather than in a store receipt as in
            // EasyMobile.
            IAPProduct product = GetIAPProductByName(productName);
            return product != null && sOwnedProductIds.Contains(product.Id);
        }

        /// <summary>The store gives no product data here.</summary>
        public static UnityEngine.Purchasing.ProductMetadata GetProductLocalizedData(string productName)
        {
            return null;
        }

        /// <summary>Nothing is owned, so there is no receipt.</summary>
        public static UnityEngine.Purchasing.Security.AppleInAppPurchaseReceipt GetAppleIAPReceipt(string productName)
        {
            return null;
        }

        public static UnityEngine.Purchasing.Security.GooglePlayReceipt GetGooglePlayReceipt(string productName)
        {
            // Null even for a product owned through a paid answer, whereas EasyMobile builds this
            // from the store receipt.
            return null;
        }
    }
}
