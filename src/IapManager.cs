/*
 * Sells in-app packs and grants their rewards through two parallel routes: Unity IAP and
 * EasyMobile events. On the Unity IAP route, InitializePurchasing registers every IAPData entry as
 * a consumable and seeds the price table with offline prices. OnInitialized then stores the static
 * controller and replaces those prices with the store's localized strings. BuyProductWithID starts
 * a purchase, and ProcessPurchase later matches the product id back to IAPData and grants it. On
 * the EasyMobile route, handlers subscribed in OnEnable grant the same rewards through the same
 * two grant methods and also log an analytics event.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using UnityEngine.Purchasing;

public class IapManager : Singleton<IapManager>, UnityEngine.Purchasing.IStoreListener
{
	/// <summary>
	/// Static, so the store connection is shared by every instance; together with
	/// m_StoreExtensionProvider it is set only in OnInitialized and decides IsInitialized.
	/// </summary>
	private static IStoreController m_StoreController;
	private static IExtensionProvider m_StoreExtensionProvider;
	
	[SerializeField, Header("Data")]
	private IAPData[] _IapData;

	/// <summary>
	/// Maps a store product id to a display price string: offline prices until OnInitialized swaps
	/// in localized ones.
	/// </summary>
	private readonly Dictionary<string, string> _allProducts = new Dictionary<string,string>();
	
	void Start()
	{       
	}

	/// <summary>
	/// Must run before any purchase; once initialized, further calls only log. A duplicate IapId in
	/// _IapData makes Dictionary.Add throw.
	/// </summary>
	public void InitializePurchasing() 
	{
		if (IsInitialized())
        {
			UnityEngine.Debug.Log("Init Completed"); 
            return;
        }
		
		var builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
        for (var i = 0; i < _IapData.Length; i++)
        {
            builder.AddProduct(_IapData[i].IapId, ProductType.Consumable);
            _allProducts.Add(_IapData[i].IapId, _IapData[i].PriceOffline);
        }
		
		UnityPurchasing.Initialize(this, builder);	
	}

	private bool IsInitialized()
	{
		return m_StoreController != null && m_StoreExtensionProvider != null;
	}

	/// <summary>
	/// Grants the first IAPData entry whose IapId matches. An unmatched id grants nothing but still
	/// returns Complete, so the store treats it as finished.
	/// </summary>
	public PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args)
	{						
		var productId = args.purchasedProduct.definition.id;
		
		if (String.Equals(args.purchasedProduct.definition.id, productId, StringComparison.Ordinal))
        {
			UnityEngine.Debug.Log(string.Format("ProcessPurchase: PASS. Product: '{0}'", args.purchasedProduct.definition.id));
        }
		
		for (int i = 0; i < _IapData.Length; i++)
		{
			if (String.Equals(_IapData[i].IapId, productId, StringComparison.Ordinal))
			{
				var id = _IapData[i].id;
				
				// RemoveAdsPack takes the remove-ads path; every other PackKind is granted as a
				// diamonds pack.
				switch (id)
				{
					case IapEnums.PackKind.RemoveAdsPack:
						OnBuyRemoveAdsCompleted(_IapData[i]);
						break;
					default:
						OnBuyDiamondsCompleted(_IapData[i]);
						break;
				}
				break;
			}
		}
		
		return PurchaseProcessingResult.Complete;
	}

	private void OnBuyDiamondsCompleted(IAPData _data)
	{
		Debug.Log("OnBuyDiamondsCompleted =>"+_data.IapId);						
		// Credits and saves first, so the UI update and effect that follow read the new balance;
		// RefreshUIDiamonds is dispatched from the effect's callback.
		PlayerData.SuperCash.AddWithFactor0001(_data.Value);
		PlayerData.SaveSuperCash();
		EventBus.Dispatch(this, GameEvents.GameEventType.UpdateSuperCash, null);
		if(GameActionManager.Instance != null)
		{
			GameActionManager.Instance.InstanceFxDiamonds(VectorConstants.ZeroOffset, UIGameManager.Instance.GetPositionHubDiamonds(), _data.Value, delegate{EventBus.Dispatch(GameActionManager.Instance, GameEvents.GameEventType.RefreshUIDiamonds, null);});
		}
	}
	
	private void OnBuyRemoveAdsCompleted(IAPData _data)
	{
		Debug.Log("OnBuyRemoveAdsCompleted =>" + _data.IapId);
		// A remove-ads pack also grants its Value in diamonds before setting the flag.
		PlayerData.Diamonds += _data.Value;
		PlayerData.SaveDiamonds();
        PlayerData.RemoveAds = true;
        if (GameActionManager.Instance != null)
		{
			GameActionManager.Instance.InstanceFxDiamonds(VectorConstants.ZeroOffset, UIGameManager.Instance.GetPositionHubDiamonds(), _data.Value, delegate
			{
				EventBus.Dispatch(GameActionManager.Instance, GameEvents.GameEventType.RefreshUIDiamonds, null);
			});
		}
		if (AdsManager.Instance != null)
		{
            AdsManager.Instance.RefreshRemoveAds();
        }
		EasyMobile.GalvelioAdManager.instance.RemoveAds();
	}

	/// <summary>
	/// Same dispatch as ProcessPurchase, plus an analytics event named "buy_" + IapId that carries
	/// Value.
	/// </summary>
	private void OnEasyMobilePurchaseCompleted(EasyMobile.IAPProduct product)
	{
		if (product == null)
		{
			Debug.Log("not found IAPProduct!");
			return;
		}		
		Debug.Log("InAppPurchasing_PurchaseCompleted =>product.Name:"+product.Name);
		
		for (int i = 0; i < _IapData.Length; i++)
		{
			if(String.Equals(_IapData[i].IapId, product.Id, StringComparison.Ordinal))
			{
				var id = _IapData[i].id;
				
				switch(id)
				{
					case IapEnums.PackKind.RemoveAdsPack:
						OnBuyRemoveAdsCompleted(_IapData[i]);
						break;
					default:
						OnBuyDiamondsCompleted(_IapData[i]);
						break;
				}
				
				Analytics.LogEvent("buy_" + _IapData[i].IapId,_IapData[i].Value.ToString());
				break;		
			}
		}
	}

	private void OnEasyMobilePurchaseFailed(EasyMobile.IAPProduct product)
	{
	}

	private void OnEasyMobileRestoreCompleted()
	{
		// Removes ads again only when EasyMobile reports they are not already removed.
		if (!EasyMobile.Advertising.IsAdRemoved())
		{
			EasyMobile.GalvelioAdManager.instance.RemoveAds();
		}
	}

	private void OnEasyMobileRestoreFailed()
	{
	}

	/// <summary>
	/// Only logs when not initialized or when the product is missing or unavailable; a started
	/// purchase finishes later in ProcessPurchase or OnPurchaseFailed.
	/// </summary>
	void BuyProductID(string productId)
	{
		if (IsInitialized())
		{
			Product product = m_StoreController.products.WithID(productId);
			if (product != null && product.availableToPurchase)
			{
				Debug.Log(string.Format("Purchasing product asychronously: '{0}'", product.definition.id));
				m_StoreController.InitiatePurchase(product);
			}
			else
			{
				Debug.Log("BuyProductID: FAIL. Not purchasing product, either is not found or is not available for purchase " + productId);
			}
		}
		else
		{
			Debug.Log("BuyProductID FAIL. Not initialized. " + productId);
		}
	}

	/// <summary>
	/// Mirrors OnEnable so that each subscription is removed; a disabled object receives no
	/// EasyMobile events.
	/// </summary>
	private void OnDisable()
	{
		EasyMobile.InAppPurchasing.PurchaseSucceeded -= OnEasyMobilePurchaseCompleted;
		EasyMobile.InAppPurchasing.PurchaseFailed -= OnEasyMobilePurchaseFailed;
		EasyMobile.InAppPurchasing.RestoreSucceeded -= OnEasyMobileRestoreCompleted;
		EasyMobile.InAppPurchasing.RestoreFailed -= OnEasyMobileRestoreFailed;
	}

	private void OnEnable()
	{
		EasyMobile.InAppPurchasing.PurchaseSucceeded += OnEasyMobilePurchaseCompleted;
		EasyMobile.InAppPurchasing.PurchaseFailed += OnEasyMobilePurchaseFailed;
		EasyMobile.InAppPurchasing.RestoreSucceeded += OnEasyMobileRestoreCompleted;
		EasyMobile.InAppPurchasing.RestoreFailed += OnEasyMobileRestoreFailed;
	}

	public void BuyProductWithID(string idProduct)
	{
		BuyProductID(idProduct);
	}

	public void RestorePurchases()
	{
		EasyMobile.GalvelioAdManager.instance.Restore();
	}

	public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
	{
		Debug.Log("OnInitialized: PASS");
		m_StoreController = controller;
		m_StoreExtensionProvider = extensions;

		// Clearing drops the offline prices; the ContainsKey check skips duplicate store ids.
		_allProducts.Clear();
		foreach (var product in controller.products.all)
		{
			if (!_allProducts.ContainsKey(product.definition.id))
				_allProducts.Add(product.definition.id, product.metadata.localizedPriceString);
		}
	}
	
	public void OnInitializeFailed(InitializationFailureReason error)
	{
		Debug.Log("OnInitializeFailed InitializationFailureReason:" + error);
	}
	
	public void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason)
	{
		Debug.Log(string.Format("OnPurchaseFailed: FAIL. Product: '{0}', PurchaseFailureReason: {1}", product.definition.storeSpecificId, failureReason));
	}

	/// <summary>
	/// Uses the first IAPData entry of the given kind and returns "????" if there is none. If that
	/// entry's IapId is not in the table, the indexer throws KeyNotFoundException.
	/// </summary>
	public string ReturnThePrice(IapEnums.PackKind _id)
	{		
		for (int i = 0; i < _IapData.Length; i++)
		{
			if(_IapData[i].id == _id)
			{
				return _allProducts[_IapData[i].IapId];
			}
		}
		
		return "????";
	}	

	public void BuyNonConsumable()
	{
	}
}
