/*
 * Singleton bridge between the game and the AInAppPurchase plugin. Init sets up the plugin from
 * AJavaTools properties and subscribes handlers for receipts, failures, cancellations and store
 * item lists, which turn plugin events into this manager's own events. Consumable receipts wait in
 * PendingReceipts until the game reports the validation result. OnValidationSuccess then confirms
 * the receipt, and OnValidationFailed drops it without confirming. IsFirstOwnedItem and
 * isQueryOwnedItemDone track the one-time owned-items restore that QueryOwnedItems starts, and
 * ValidProducts keeps store item descriptions by SKU.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Zenmetor.Plugins.AInAppPurchase;

public class AIAPManager
{
	private static AIAPManager mInstance;
	
    public Dictionary<string, ItemDescription> ValidProducts = new Dictionary<string, ItemDescription>();
    public HashSet<string> ManagedSkus = new HashSet<string>();
    public IList<Receipt> PendingReceipts = new List<Receipt>();
	private IList<GWSubscriptionRecommendation_Unity> ValidSubScriptions;
	
	public event Action<string, int, string, string> onTransactionCompleted;
	public event Action<string, string, int> onTransactionFailed;
	public event Action<string> onTransactionCancelled;
	public event Action<string, int, string, string> onTransactionRestored;
	public event Action<string> onTransactionStarted;
	public event Action onFinishedRestoring;
	public event Action onStartedRestoring;
	
    public static AIAPManager Instance
    {
        get
        {
            if (!Exists)
            {
                Init();
            }
            return mInstance;
        }
    }

    public static bool Exists
    {
        get { return mInstance != null; }
    }
	
    public static void Init()
    {
        if (mInstance == null)
        {
            // The instance is assigned before the plugin is set up, so the Instance reads below
            // return it instead of calling Init again.
            mInstance = new AIAPManager();
            AInAppPurchase.Init(new InAppPurchaseProperties()
            {
                Properties = AJavaTools.Properties.GetProperties(),
				GameObject = AJavaTools.GetPluginsGameObject(),
				Debug = UnityEngine.Debug.isDebugBuild
			});
            Instance.IsFirstOwnedItem = false;
            Instance.isQueryOwnedItemDone = false;
			
			AInAppPurchase.ReceiptReceived += mInstance.OnReceiptReceived;
            AInAppPurchase.PurchaseFailed += mInstance.OnPurchaseFailed;
            AInAppPurchase.PurchaseCancelled += mInstance.OnPurchaseCancelled;
            AInAppPurchase.StoreItemsReceived += mInstance.OnStoreItemsReceived;
        }
    }
	
	public bool IsFirstOwnedItem { get; set; }
	
	public bool isQueryOwnedItemDone { get; set; }
	
	private void OnReceiptReceived(object sender, ReceiptReceivedEventArgs e)
	{
		Receipt receipt = e.Receipt;
		string sku = receipt.Sku;
		ItemType type = receipt.Type;
		
		// Keep track of Managed items
		if (type == ItemType.Managed && e.ResponseOrigin == ResponseOrigin.RestoreResponse)
		{
			// Only restore responses add to ManagedSkus; a fresh purchase of a managed item does
			// not. The set ignores duplicates.
			ManagedSkus.Add(sku);
		}

		// Type is tested as flags. Any receipt with the Consumable bit goes to PendingReceipts,
		// whether it came from a purchase or a restore. Other types are neither held nor
		// announced.
		if ((type & ItemType.Consumable) != 0)
		{
			PendingReceipts.Add(receipt);

			if (e.ResponseOrigin == ResponseOrigin.PurchaseResponse)
			{
                // A receipt arriving before anyone listens stays pending until the next restore.
                onTransactionCompleted?.Invoke(receipt.Sku, 1, receipt.Token, receipt.Data);
			}
			else if (e.ResponseOrigin == ResponseOrigin.RestoreResponse)
			{
                // Each consumable event reports a quantity of 1. The token passed out here is what
                // OnValidationSuccess and OnValidationFailed later match against.
                onTransactionRestored?.Invoke(receipt.Sku, 1, receipt.Token, receipt.Data);
			}
			else // Unknown ResponseOrigin encountered
			{
			}
		}
		else
		{
			string message = string.Format("Unexpected item type (sku={0}, type={1})", sku, receipt.Type);
		}
	}
	
	/// <summary>
	/// Failures that arrive during a restore are dropped. All failures are also dropped when
	/// GetBuildType returns the value checked below, so listeners hear about failed purchases only
	/// on other builds.
	/// </summary>
	private void OnPurchaseFailed(object sender, ReceiptReceivedEventArgs e)
	{
		// Amazon sometimes returns an erroneous FAILED transaction during restore, even if the item is actually owned and usable.
		// Ignore these messages
		if (e.ResponseOrigin == Zenmetor.Plugins.AInAppPurchase.ResponseOrigin.RestoreResponse)
		{
			return;
		}
		
		bool isAmazon = AJavaTools.Properties.GetBuildType() == "amazon";
		if (!isAmazon)   // Amazon sends error: BILLING_RESPONSE_RESULT_USER_CANCELED even though the purchase window is not shown.
		{
		  onTransactionFailed(e.Sku, "Transaction Failed", (int)e.Status);
		}
   }		
	
	/// <summary>
	/// Same filtering as OnPurchaseFailed: restore responses and that same build type are ignored.
	/// </summary>
	private void OnPurchaseCancelled(object sender, ReceiptReceivedEventArgs e)
	{
		// Amazon sometimes returns an erroneous FAILED transaction during restore, even if the item is actually owned and usable.
		// Ignore these messages
		if (e.ResponseOrigin == Zenmetor.Plugins.AInAppPurchase.ResponseOrigin.RestoreResponse)
		{
			return;
		}
		
		bool isAmazon = AJavaTools.Properties.GetBuildType() == "amazon";
		if (!isAmazon)
		{
         onTransactionCancelled(e.Sku);
		}
    }

	/// <summary>
	/// Each item replaces any earlier entry with the same SKU, so repeated queries refresh prices.
	/// A status other than OK leaves ValidProducts as it was.
	/// </summary>
	private void OnStoreItemsReceived(object sender, StoreItemsReceivedEventArgs e)
	{
		if (e.Status == ResponseStatus.OK)
		{
			IList<ItemDescription> items = e.Items;
			foreach (var item in items)
			{
				string sku = item.Sku;
				string title = item.Title;
				string description = item.Description;
				string price = item.Price;
				ItemType type = item.Type;
				ValidProducts[sku] = item;
			}
			IList<string> requestedSkus = e.RequestedSkus;
		}
		else
		{

		}
	}

    /// <summary>
    /// itemType defaults to Consumable through the interop attributes. Before calling the plugin,
    /// the method clears the restore flag, turns the validator's success popup back on and raises
    /// onTransactionStarted. When Contains finds the SKU in the IAP_MANAGED_ITEMS property, any
    /// given developerPayload is replaced with a managed-content marker.
    /// </summary>
    public void RequestPurchase(string sku, [Optional, DefaultParameterValue(ItemType.Consumable)] ItemType itemType, string developerPayload = null)
	{
        IsFirstOwnedItem = false;
		StarIAPValidator.Instance.SupressIAPSuccessPopup = false;
		onTransactionStarted(sku);
		
		if (AJavaTools.Properties.GetProperty("IAP_MANAGED_ITEMS", null).Contains(sku))
			developerPayload = "{\"managedContent\" : \"true\"}";
		
		AInAppPurchase.RequestPurchase(sku, itemType, developerPayload);	
		
		APluginManager.mAInAppPurchaseZenmetorAnalyticsIntegration.HandleLogPurchaseRequested(sku);
	}
	
    // Query user's current owned item and restore purchases
	public void QueryOwnedItems(gtUnity.gtEvent evnt)
	{		
		// Runs at most once per instance, and never while loadscene is the loaded level. A call
		// made there leaves the flag unset, so a later scene can still run the query. Setting
		// IsFirstOwnedItem lets the next validation result close the restore.
		if (!Instance.isQueryOwnedItemDone 
		    && !UnityEngine.Application.loadedLevelName.Equals("loadscene"))
		{
			isQueryOwnedItemDone = true;
			IsFirstOwnedItem = true;
			StarIAPValidator.Instance.RestorePurchases();
			AInAppPurchase.QueryOwnedItems();
		}
	}	
	
	public void QueryStoreItems()
	{
		// SKUs come from the keys of the validator's clientProducts, with null or empty keys
		// skipped, so only those products are requested from the store.
		IList<string> skus = new List<string>();
		
		foreach (KeyValuePair<string,iapProductData> item in StarIAPValidator.Instance.clientProducts)
		{
			string sku = item.Key;
			if (!string.IsNullOrEmpty(sku))
			{
				skus.Add(sku);
			}
		}
		
		AInAppPurchase.QueryStoreItems(skus);
	}

	public void LaunchRateGame()
	{
		Marketplace.LaunchRateTheGame();
	}
	
	public bool IsSupported(string item)
	{
		switch (item)
		{
		case "rategame":
			return AInAppPurchase.IsSupported(StoreCapability.LaunchRateGame);
		}
		return false;
	}
	
	public void OnValidationSuccess(string transactionID)
	{
		// Finds the receipt whose Token equals the server's transaction ID. The removal inside
		// foreach is followed at once by break, so the loop does not move on after the list
		// changes. The first receipt validated after QueryOwnedItems raises onFinishedRestoring
		// once.
		foreach (Receipt receipt in PendingReceipts)
		{
			if (receipt != null && receipt.Token.Equals(transactionID))
			{
				receipt.Confirm();
				PendingReceipts.Remove(receipt);
                if (IsFirstOwnedItem)
                {
                    IsFirstOwnedItem = false;
                    onFinishedRestoring();
                }
				break;
			}
		}
	}
	
	public void OnValidationFailed(string transactionID)
	{
		// Drops the matching receipt without calling Confirm. A failed first validation clears
		// IsFirstOwnedItem without raising onFinishedRestoring.
		foreach (Receipt receipt in PendingReceipts)
		{
			if (receipt != null && receipt.Token.Equals(transactionID))
			{
				PendingReceipts.Remove(receipt);
				
                if (IsFirstOwnedItem)
                {
                    IsFirstOwnedItem = false;
                }
				break;
			}
		}
	}
	
	public static void InitGWallet()
	{
	}
	
	public void GetSubscriptions()
	{
	}

	public void Subscribe(string storeReceipt)
	{
	}
	
	public bool isSubscriber()
	{
		return false;
	}
	
	public int GetBalance()
	{
		return 0;
	}

	public void onGWalletBalanceChanged()
	{
	}
}
