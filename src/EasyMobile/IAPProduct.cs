/*
 * Holds the stored description of one purchasable product. Private fields marked for Unity
 * serialization carry its name, type, id, price, description and per-store ids, and read-only
 * getters expose them with no checks or conversion.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using System;

namespace EasyMobile
{
    [Serializable]
    public class IAPProduct
    {
        /// <summary>
        /// Pairs a store platform with the product id to use on that store.
        /// </summary>
        [Serializable]
        public class StoreSpecificId
        {
            public StorePlatform store;
            public string id;
        }

        [SerializeField]
        private string _name;

        [SerializeField]
        private ProductType2 _type;

        [SerializeField]
        private string _id;

        [SerializeField]
        private string _price;

        [SerializeField]
        private string _description;

        /// <summary>
        /// The StoreSpecificIds getter returns this array itself, so callers share its elements and
        /// can alter them.
        /// </summary>
        [SerializeField]
        private StoreSpecificId[] _storeSpecificIds;

        public ProductType2 Type
        {
            get { return _type; }
        }

        public string Id
        {
            get { return _id; }
        }

        public string Price
        {
            get { return _price; }
        }

        public string Description
        {
            get { return _description; }
        }

        public string Name
        {
            get { return _name; }
        }

        public StoreSpecificId[] StoreSpecificIds
        {
            get { return _storeSpecificIds; }
        }
    }
}
