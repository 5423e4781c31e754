using UnityEngine;
using System.Collections;
using EasyMobile;
using UnityEngine.Purchasing;
using WellaZo.UI;
using System.Collections.Generic;
using System.Text;
using UnityEngine.UI;

#if UNITY_PURCHASING && UNITY_IAP
using UnityEngine.Purchasing.Security;
#endif
namespace EasyMobile.Demo{
    public class InAppPurchasingDemo : MonoBehaviour{
        /// <summary>
        /// If true, log localized data of all IAP products at startup.
        /// </summary>
        public bool logProductLocalizedData;
        /// <summary>
        /// The Curtain gameobject
        /// </summary>
        public GameObject curtain;
        /// <summary>
        /// The scrollable list prefab.
        /// </summary>
        public GameObject scrollableListPrefab;
        /// <summary>
        /// The display text component of isInit status.
        /// </summary>
        public GameObject isInitInfo;
        /// <summary>
        /// The display text component of the owned products
        /// </summary>
        public Text ownedProductsInfo;
        /// <summary>
        /// The display text component of the current selected product
        /// </summary>
        public Text selectedProductInfo;
        /// <summary>
        /// The receipt viewer.
        /// </summary>
        public GameObject receiptViewer;
        /// <summary>
        /// Demo utilities.
        /// </summary>
        public DemoUtils demoUtils;
        /// <summary>
        /// IAP Selected product.
        /// </summary>
        IAPProduct selectedProduct;
        /// <summary>
        /// OnEnable this instance.
        /// </summary>
        void OnEnable()
        {
            InAppPurchasing.PurchaseSucceeded += PurchaseCompletedHandler;
            InAppPurchasing.PurchaseFailed += PurchaseFailedHandler;
            InAppPurchasing.RestoreSucceeded += RestoreCompletedHandler;
        }

        /// <summary>
        /// Raises the disable event.
        /// </summary>
        void OnDisable()
        {
            InAppPurchasing.PurchaseSucceeded -= PurchaseCompletedHandler;
            InAppPurchasing.PurchaseFailed -= PurchaseFailedHandler;
            InAppPurchasing.RestoreSucceeded -= RestoreCompletedHandler;
        }

        // checking the IsInitialized of IAP each frame
        void Update(){
            ownedProductsInfo.text = "All purchased products will be listed here.";
            if(InAppPurchasing.IsInitialized()){
                demoUtils.DisplayBool(isInitInfo, true, "isInitialized: TRUE");

                StringBuilder strBuilder = new StringBuilder();
                const string kSeparator = ", ";
                bool first = true;
                for(int i = 0; i < todayPurchasedProducts.Count; i++){
                    var product = todayPurchasedProducts[i];
                    if(first)
                        first = false;
                    else
                        strBuilder.Append(kSeparator);
                    strBuilder.Append(product.Name);
                }

                string productText = strBuilder.ToString();
                if(!string.IsNullOrEmpty(productText)){
                    ownedProductsInfo.text = productText;
                }
            } else {
                demoUtils.DisplayBool(isInitInfo, false, "isInitialized: FALSE");
            }
        }

        void PurchaseCompletedHandler(IAPProduct product){
            if (!todayPurchasedProducts.Contains(product))
            {
                todayPurchasedProducts.Add(product);
            }
            AlertDialog.Show("Purchased Completed", "The purchase of product " + product.Name + " has completed successfully. This is when you should grant the buyer digital goods.");
        }

        void PurchaseFailedHandler(IAPProduct product){
            AlertDialog.Show("Purchased Failed", "The purchase of product " + product.Name + " has failed.");
        }

        void RestoreCompletedHandler(){
            StartCoroutine(ShowRestoreCompletedAlert());
        }

        #region Demo specific methods
        void Start(){
            receiptViewer.SetActive(false);
            curtain.SetActive(!EM_Settings.IsIAPModuleEnable);

            if (logProductLocalizedData) {
                foreach (var product in EM_Settings.InAppPurchasing.Products) {
                    var localizedProd = InAppPurchasing.GetProductLocalizedData(product.Name);
                    if (localizedProd != null) {
                        Debug.Log ("Product Localized Title: " + localizedProd.localizedTitle);
                        Debug.Log ("Localized Price: " + localizedProd.localizedPriceString);
                        Debug.Log ("Product Localized Description: " + localizedProd.localizedDescription);
                    } else {
                        Debug.Log ("Localized data is null");
                    }
                }
            }

            StartCoroutine(LoadPurchasedProducts());
        }

        IEnumerator ShowRestoreCompletedAlert(){
            // Wait until any showing alert is closed
            while(AlertDialog.IsShowing()){
                yield return new WaitForSeconds(0.5f);
            }

            AlertDialog.Show("Restore Completed", "Your purchases have been restored successfully.");
        }

        /// <summary>
        /// Opens the scrollable list for consumable prodducts
        /// </summary>
        public void SelectProduct() {
            // Fetch the user defined products
            var products = EM_Settings.InAppPurchasing.Products;
            if (products == null || products.Length == 0) {
                AlertDialog.Show ("Alert", "You don't have any IAP product. Please go to Window > Easy Mobile > Settings and add some.");
                selectedProduct = null;
                return;
            }

            var productMap = new Dictionary<string, string>();
            foreach (var product in products) {
                productMap.Add (product.Name, product.Type.ToString ());
            }

            var list = ScrollableList.Create(scrollableListPrefab, "PRODUCTS", productMap);
            list.OnItemSelected += OnProductSelected;
        }

        /// <summary>
        /// Handler for product selections.
        /// </summary>
        /// <param name="list">The product scrollable list instance invoking the handler.</param>
        /// <param name="option">The displayed text of the selected item.</param>
        /// <param name="key">The actual key of the selected item.</param>
        void OnProductSelected(ScrollableList list, string option, string key){
            // Unsubscribe from the handler
            list.OnItemSelected -= OnProductSelected;

            selectedProduct = InAppPurchasing.GetIAPProductByName(option);
            selectedProductInfo.text = "Selected product: " + selectedProduct.Name + " (" + selectedProduct.Type.ToString() + ")";
        }

        public void Purchase(){
            if (selectedProduct != null) {
                InAppPurchasing.Purchase(selectedProduct.Name);
            } else {
                AlertDialog.Show ("Alert", "Please select a product.");
            }
        }

        public void RestorePurchases(){
            InAppPurchasing.RestorePurchases();
        }

        /// <summary>
        /// The products owned so far
        /// </summary>
        List<IAPProduct> todayPurchasedProducts = new List<IAPProduct>();

        IEnumerator LoadPurchasedProducts(){
            // Currently there's no api to get all purchased products, so we check individually

            // wait until the IAP system has been initialized
            while(!InAppPurchasing.IsInitialized())
                yield return new WaitForSeconds(0.5f);

            var products = EM_Settings.InAppPurchasing.Products;
            if (products != null && products.Length > 0)
            {
                for (int i = 0; i < products.Length; i++)
                {
                    var product = products[i];
                    if (InAppPurchasing.IsProductOwned(product.Name) && !todayPurchasedProducts.Contains(product))
                    {
                        todayPurchasedProducts.Add(product);
                    }
                }
            }
        }
        #endregion

        #region Receipt Viewer
        public void ViewReceipt(){
            if (selectedProduct == null){
                AlertDialog.Show ("Alert", "Please select a product.");
                return;
            }

            if (Application.platform == RuntimePlatform.IPhonePlayer){
                var receipt = InAppPurchasing.GetAppleIAPReceipt(selectedProduct.Name);
                if (receipt != null) {
                    StringBuilder sb = new StringBuilder ();
                    sb.Append ("- Product ID: ").Append (receipt.productID);
                    sb.Append ("\n- Original Purchase Date: ").Append (receipt.originalPurchaseDate.ToShortDateString());
                    sb.Append ("\n- Original Transaction ID: ").Append (receipt.originalTransactionIdentifier);
                    sb.Append ("\n- Purchase Date: ").Append (receipt.purchaseDate.ToShortDateString());
                    sb.Append ("\n- Transaction ID: ").Append (receipt.transactionID);
                    sb.Append ("\n- Quantity: ").Append (receipt.quantity);
                    sb.Append ("\n- Cancellation Date: ").Append (receipt.cancellationDate.ToShortDateString());
                    sb.Append ("\n- Subscription Expiration Date: ").Append (receipt.subscriptionExpirationDate.ToShortDateString());

                    ShowReceiptViewer (sb.ToString ());
                } else {
                    AlertDialog.Show ("Alert", "The receipt of this product could not be retrieved. Make sure the product is owned and receipt validation is enabled.");
                }
            } else if (Application.platform == RuntimePlatform.Android){
                var receipt = InAppPurchasing.GetGooglePlayReceipt(selectedProduct.Name);
                if (receipt != null) {
                    StringBuilder sb = new StringBuilder ();
                    sb.Append ("- Package Name: ").Append (receipt.packageName);
                    sb.Append ("\n- Product ID: ").Append (receipt.productID);
                    sb.Append ("\n- Purchase Date: ").Append (receipt.purchaseDate.ToShortDateString());
                    sb.Append ("\n- Purchase State: ").Append (receipt.purchaseState.ToString());
                    sb.Append ("\n- Transaction ID: ").Append (receipt.transactionID);
                    sb.Append ("\n- Purchase Token: ").Append (receipt.purchaseToken);

                    ShowReceiptViewer (sb.ToString ());
                } else {
                    AlertDialog.Show ("Alert", "The receipt of this product could not be retrieved. Make sure the product is owned and receipt validation is enabled.");
                }
            } else {
                Debug.Log("Please test on an iOS or Android device.");
            }
        }

        /// <summary>
        /// Shows the receipt viewer.
        /// </summary>
        /// <param name="receiptText">Receipt text.</param>
        public void ShowReceiptViewer(string receiptText){
            receiptViewer.transform.Find ("Content/ReceiptText").GetComponent<Text> ().text = receiptText;
            receiptViewer.SetActive (true);
        }

        /// <summary>
        /// Hides the receipt viewer immediately.
        /// </summary>
        public void HideReceiptViewer(){
            receiptViewer.SetActive (false);
        }
        #endregion
    }
}
