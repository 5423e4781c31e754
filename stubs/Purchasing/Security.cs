// Stand-in for UnityEngine.Purchasing.Security (Unity IAP receipt validation, not available here): the receipt types a store answer would carry; the billing stand-in owns nothing, so none is made.
using System;

namespace UnityEngine.Purchasing.Security
{
	public enum GooglePurchaseState
	{
		Purchased = 0,
		Cancelled = 1,
		Refunded = 2
	}

	public class AppleInAppPurchaseReceipt
	{
		public string productID { get; internal set; }
		public string transactionID { get; internal set; }
		public string originalTransactionIdentifier { get; internal set; }
		public int quantity { get; internal set; }
		public DateTime purchaseDate { get; internal set; }
		public DateTime originalPurchaseDate { get; internal set; }
		public DateTime subscriptionExpirationDate { get; internal set; }
		public DateTime cancellationDate { get; internal set; }
	}

	public class GooglePlayReceipt
	{
		public string productID { get; internal set; }
		public string transactionID { get; internal set; }
		public string packageName { get; internal set; }
		public string purchaseToken { get; internal set; }
		public DateTime purchaseDate { get; internal set; }
		public GooglePurchaseState purchaseState { get; internal set; }
	}
}
