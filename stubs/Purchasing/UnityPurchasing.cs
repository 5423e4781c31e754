// Stand-in for UnityEngine.Purchasing (Unity IAP, the billing service; not available here): initializes with the configured products, none owned; every purchase fails with PaymentDeclined and a restore restores nothing. Only a test may make it answer paid (StandardPurchasingModule.TestAnswerPaid).
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
	public enum ProductType
	{
		Consumable = 0,
		NonConsumable = 1,
		Subscription = 2
	}

	public enum PurchaseProcessingResult
	{
		Complete = 0,
		Pending = 1
	}

	public enum PurchaseFailureReason
	{
		PurchasingUnavailable = 0,
		ExistingPurchasePending = 1,
		ProductUnavailable = 2,
		SignatureInvalid = 3,
		UserCancelled = 4,
		PaymentDeclined = 5,
		DuplicateTransaction = 6,
		Unknown = 7
	}

	public enum InitializationFailureReason
	{
		PurchasingUnavailable = 0,
		NoProductsAvailable = 1,
		AppNotKnown = 2
	}

	public interface IStoreListener
	{
		void OnInitializeFailed(InitializationFailureReason error);
		PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs purchaseEvent);
		void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
		void OnInitialized(IStoreController controller, IExtensionProvider extensions);
	}

	public interface IStoreController
	{
		ProductCollection products { get; }
		void InitiatePurchase(Product product);
	}

	public interface IStoreExtension { }

	public interface IExtensionProvider
	{
		T GetExtension<T>() where T : IStoreExtension;
	}

	public interface IAppleExtensions : IStoreExtension
	{
		void RestoreTransactions(Action<bool> callback);
	}

	public interface IPurchasingModule { }

	public class ProductDefinition
	{
		public ProductDefinition(string id, string storeSpecificId, ProductType type)
		{
			this.id = id;
			this.storeSpecificId = storeSpecificId;
			this.type = type;
		}

		public string id { get; private set; }
		public string storeSpecificId { get; private set; }
		public ProductType type { get; private set; }
	}

	public class ProductMetadata
	{
		public ProductMetadata(string priceString, string title, string description)
		{
			localizedPriceString = priceString;
			localizedTitle = title;
			localizedDescription = description;
		}

		public string localizedPriceString { get; private set; }
		public string localizedTitle { get; private set; }
		public string localizedDescription { get; private set; }
	}

	public class Product
	{
		internal Product(ProductDefinition definition, ProductMetadata metadata)
		{
			this.definition = definition;
			this.metadata = metadata;
			availableToPurchase = true;
		}

		public ProductDefinition definition { get; private set; }
		public ProductMetadata metadata { get; private set; }
		public bool availableToPurchase { get; private set; }
		public string receipt { get; internal set; }
	}

	public class ProductCollection
	{
		readonly Product[] m_Products;

		internal ProductCollection(Product[] products) { m_Products = products; }

		public Product[] all { get { return m_Products; } }

		/// <summary>Null when no product has that id.</summary>
		public Product WithID(string id)
		{
			foreach (Product p in m_Products) if (p.definition.id == id) return p;
			return null;
		}
	}

	public class PurchaseEventArgs
	{
		internal PurchaseEventArgs(Product purchasedProduct) { this.purchasedProduct = purchasedProduct; }

		public Product purchasedProduct { get; private set; }
	}

	public class StandardPurchasingModule : IPurchasingModule
	{
		static readonly StandardPurchasingModule s_Instance = new StandardPurchasingModule();

		StandardPurchasingModule() { }

		public static StandardPurchasingModule Instance() { return s_Instance; }

		/// <summary>Not part of Unity IAP. For tests only: true makes later purchases succeed (ProcessPurchase with a receipt). The game never sets it, so in play every purchase is declined.</summary>
		public static bool TestAnswerPaid { get; set; }
	}

	public class ConfigurationBuilder
	{
		internal readonly List<ProductDefinition> m_Products = new List<ProductDefinition>();

		ConfigurationBuilder() { }

		public static ConfigurationBuilder Instance(IPurchasingModule first, params IPurchasingModule[] rest)
		{
			return new ConfigurationBuilder();
		}

		/// <summary>The store-specific id is the id itself; a repeated id is added once.</summary>
		public ConfigurationBuilder AddProduct(string id, ProductType type)
		{
			foreach (ProductDefinition d in m_Products) if (d.id == id) return this;
			m_Products.Add(new ProductDefinition(id, id, type));
			return this;
		}
	}

	public static class UnityPurchasing
	{
		/// <summary>Calls listener.OnInitialized at once with a controller holding the configured products, none owned. Their data is what Unity IAP's own editor store (FakeStore) reports.</summary>
		public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
		{
			if (listener == null) throw new ArgumentNullException("listener");
			List<Product> products = new List<Product>();
			foreach (ProductDefinition d in builder.m_Products)
			{
				products.Add(new Product(d, new ProductMetadata("$0.01", "Fake title for " + d.id, "Fake description")));
			}
			StoreStandIn store = new StoreStandIn(listener, new ProductCollection(products.ToArray()));
			listener.OnInitialized(store, store);
		}
	}

	/// <summary>The billing service's stand-in: declines every purchase unless a test set StandardPurchasingModule.TestAnswerPaid.</summary>
	internal sealed class StoreStandIn : IStoreController, IExtensionProvider, IAppleExtensions
	{
		static int s_Transactions;
		readonly IStoreListener m_Listener;
		readonly ProductCollection m_Products;

		internal StoreStandIn(IStoreListener listener, ProductCollection products)
		{
			m_Listener = listener;
			m_Products = products;
		}

		public ProductCollection products { get { return m_Products; } }

		public void InitiatePurchase(Product product)
		{
			if (product == null) throw new ArgumentNullException("product");
			if (!StandardPurchasingModule.TestAnswerPaid)
			{
				Debug.Log("[IAP stand-in] purchase of " + product.definition.id + " not paid");
				m_Listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
				return;
			}
			string transactionId = "fake-" + (++s_Transactions);
			product.receipt = "{\"Store\":\"fake\",\"TransactionID\":\"" + transactionId + "\",\"Payload\":\"ThisIsFakeReceiptData\"}";
			Debug.Log("[IAP stand-in] purchase of " + product.definition.id + " paid (test answer)");
			m_Listener.ProcessPurchase(new PurchaseEventArgs(product));
		}

		public T GetExtension<T>() where T : IStoreExtension
		{
			if (this is T extension) return extension;
			return default(T);
		}

		/// <summary>Nothing was bought, so there is nothing to restore: the callback gets false.</summary>
		public void RestoreTransactions(Action<bool> callback)
		{
			Debug.Log("[IAP stand-in] nothing to restore");
			if (callback != null) callback(false);
		}
	}
}
