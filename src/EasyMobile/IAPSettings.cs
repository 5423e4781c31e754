/*
 * Groups the purchase settings: receipt validation flags for Apple and Google Play, the target
 * Android store and the product list. Each is serialized privately and exposed only through a
 * getter.
 */
using UnityEngine;
using UnityEngine.Purchasing;

namespace EasyMobile
{
    [System.Serializable]
    public class IAPSettings
    {
        /// <summary>
        /// Validation starts on for both stores unless serialized data sets it otherwise.
        /// </summary>
        [SerializeField]
        private bool _validateAppleReceipt = true;

        [SerializeField]
        private bool _validateGooglePlayReceipt = true;

        [SerializeField]
        private StoreName _targetAndroidStore;

        [SerializeField]
        private IAPProduct[] _products;

        public IAPProduct[] Products
        {
            get { return _products; }
        }

        public bool IsValidateAppleReceipt
        {
            get { return _validateAppleReceipt; }
        }

        public bool IsValidateGooglePlayReceipt
        {
            get { return _validateGooglePlayReceipt; }
        }

        public StoreName TargetAndroidStore
        {
            get { return _targetAndroidStore; }
        }
    }
}
