using System;
using System.Collections.Generic;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;

// The game's side of in-app purchases. The products are the rows of the "iap_products" list
// (columns sku, currency, amount, priceCents); a bought product pays amount of currency, or
// nothing when currency is empty (a one-time sale pays out through its own menu). A receipt that
// AIAPManager hands over passes when its sku is a product and the store gave it a token: it is
// paid, saved and then confirmed to the store; any other receipt is dropped.
public class StarIAPValidator : MonoBehaviour
{
	private class SProduct
	{
		public string sku;
		public string currency;
		public int amount;
		public int priceCents;
	}

	public Dictionary<string, iapProductData> clientProducts = new Dictionary<string, iapProductData>();

	// Set while purchases are being restored: they are paid without the success popup.
	public bool SupressIAPSuccessPopup;

	private Dictionary<string, Action<bool>> m_PurchaseCallbacks = new Dictionary<string, Action<bool>>();

	public static StarIAPValidator Instance
	{
		get
		{
			return gtStaticComponent<StarIAPValidator>.Instance;
		}
	}

	public void InitIAP()
	{
		// The load-time startup runs again on a restart, so each handler is first taken off.
		AIAPManager iap = AIAPManager.Instance;
		iap.onTransactionStarted -= OnTransactionStarted;
		iap.onTransactionStarted += OnTransactionStarted;
		iap.onTransactionCompleted -= OnTransactionCompleted;
		iap.onTransactionCompleted += OnTransactionCompleted;
		iap.onTransactionRestored -= OnTransactionRestored;
		iap.onTransactionRestored += OnTransactionRestored;
		iap.onTransactionFailed -= OnTransactionFailed;
		iap.onTransactionFailed += OnTransactionFailed;
		iap.onTransactionCancelled -= OnTransactionCancelled;
		iap.onTransactionCancelled += OnTransactionCancelled;
		iap.onFinishedRestoring -= OnFinishedRestoring;
		iap.onFinishedRestoring += OnFinishedRestoring;

		ValidateProducts();
	}

	public void ClearIapProducts()
	{
		clientProducts.Clear();
	}

	// Takes the products from the game data and asks the store which of them it sells.
	public void ValidateProducts()
	{
		SList skus = gtVariableTable.ListManager.GetList(gtHelpers.Hash("iap_products:sku"));
		for (int i = 0; skus != null && i < skus.numItems; i++)
		{
			if (!clientProducts.ContainsKey(skus[i]))
			{
				clientProducts[skus[i]] = new iapProductData();
			}
		}
		AIAPManager.Instance.QueryStoreItems();
	}

	// The callback hears once whether the purchase was paid; a sku that is no product fails at once.
	public void AttemptPurchase(string sku, Action<bool> callback)
	{
		if (!clientProducts.ContainsKey(sku))
		{
			callback(false);
			return;
		}
		m_PurchaseCallbacks[sku] = callback;
		AIAPManager.Instance.RequestPurchase(sku);
	}

	public void RestorePurchases()
	{
		SupressIAPSuccessPopup = true;
	}

	private void OnTransactionStarted(string sku)
	{
		gtLogger.Log("iap", "Purchase started: " + sku);
	}

	private void OnTransactionCompleted(string sku, int quantity, string token, string data)
	{
		FinishPurchase(sku, ValidateReceipt(sku, quantity, token));
	}

	private void OnTransactionRestored(string sku, int quantity, string token, string data)
	{
		FinishPurchase(sku, ValidateReceipt(sku, quantity, token));
	}

	private void OnTransactionFailed(string sku, string message, int status)
	{
		SProduct product = GetProduct(sku);
		if (product != null)
		{
			StarAnalyticsEvents.IAPFailEvent(Application.loadedLevelName, sku, product.currency, message + " (" + status + ")", product.priceCents, product.amount);
		}
		FinishPurchase(sku, false);
	}

	private void OnTransactionCancelled(string sku)
	{
		FinishPurchase(sku, false);
	}

	private void OnFinishedRestoring()
	{
		SupressIAPSuccessPopup = false;
	}

	private bool ValidateReceipt(string sku, int quantity, string token)
	{
		SProduct product = GetProduct(sku);
		if (product == null || string.IsNullOrEmpty(token))
		{
			gtLogger.LogWarning("iap", "Receipt refused: " + sku);
			AIAPManager.Instance.OnValidationFailed(token);
			return false;
		}

		if (!string.IsNullOrEmpty(product.currency))
		{
			StarPlayerInfo.Instance.Reward(product.currency, product.amount * quantity);
		}
		StarPlayerInfo.Instance.m_TimesMonetized++;
		StarPlayerInfo.Instance.m_TotalRevenue += product.priceCents * quantity;
		StarAnalyticsEvents.IAPSuccessEvent(Application.loadedLevelName, sku, product.currency, product.priceCents * quantity / 100m, product.amount * quantity);

		if (!SupressIAPSuccessPopup && StarDialogManager.Instance != null)
		{
			StarDialogManager.Instance.SetupOkayDialog(gtVariableTable.GetString("iap_success_title"), gtVariableTable.GetString("iap_success_body"));
			StarDialogManager.Instance.Show();
		}

		// Saved before the store is told: a crash in between pays the receipt again at the next restore
		// rather than losing it.
		if (StarProtoBufSerialization.Exists())
		{
			StarProtoBufSerialization.Instance.SaveAll();
		}
		AIAPManager.Instance.OnValidationSuccess(token);
		return true;
	}

	// The product row of sku, or null when sku is not a product.
	private SProduct GetProduct(string sku)
	{
		if (!clientProducts.ContainsKey(sku))
		{
			return null;
		}
		return gtVariableTable.ListManager.GetRecord<SProduct>("iap_products", "sku", sku);
	}

	private void FinishPurchase(string sku, bool success)
	{
		Action<bool> callback;
		if (m_PurchaseCallbacks.TryGetValue(sku, out callback))
		{
			m_PurchaseCallbacks.Remove(sku);
			callback(success);
		}
	}
}
