// Stands in for the maker's AInAppPurchase store plug-in: no billing here, so a purchase fails unless a test delivers a receipt.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Zenmetor.Plugins.AInAppPurchase
{
    [Flags]
    public enum ItemType
    {
        Managed = 1,
        Consumable = 2,
    }

    public enum ResponseStatus
    {
        OK = 0,
        UserCanceled = 1,
        BillingUnavailable = 3,
    }

    public enum ResponseOrigin
    {
        PurchaseResponse,
        RestoreResponse,
    }

    public enum StoreCapability
    {
        LaunchRateGame,
    }

    public class InAppPurchaseProperties
    {
        public IDictionary<string, string> Properties { get; set; }
        public GameObject GameObject { get; set; }
        public bool Debug { get; set; }
    }

    public class ItemDescription
    {
        public string Sku { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string Price { get; set; }
        public ItemType Type { get; set; }
    }

    public class Receipt
    {
        public string Sku { get; private set; }
        public ItemType Type { get; private set; }
        public string Token { get; private set; }
        public string Data { get; private set; }

        public Receipt(string sku, ItemType type, string token, string data)
        {
            Sku = sku;
            Type = type;
            Token = token;
            Data = data;
        }

        // Consuming a consumable ends its ownership; a managed item stays owned.
        public void Confirm()
        {
            if ((Type & ItemType.Consumable) != 0)
                AInAppPurchase.Owned.Remove(this);
        }
    }

    public class ReceiptReceivedEventArgs : EventArgs
    {
        public Receipt Receipt { get; private set; }
        public string Sku { get; private set; }
        public ResponseStatus Status { get; private set; }
        public ResponseOrigin ResponseOrigin { get; private set; }

        public ReceiptReceivedEventArgs(Receipt receipt, string sku, ResponseStatus status, ResponseOrigin origin)
        {
            Receipt = receipt;
            Sku = sku;
            Status = status;
            ResponseOrigin = origin;
        }
    }

    public class StoreItemsReceivedEventArgs : EventArgs
    {
        public ResponseStatus Status { get; private set; }
        public IList<ItemDescription> Items { get; private set; }
        public IList<string> RequestedSkus { get; private set; }

        public StoreItemsReceivedEventArgs(ResponseStatus status, IList<ItemDescription> items, IList<string> requestedSkus)
        {
            Status = status;
            Items = items;
            RequestedSkus = requestedSkus;
        }
    }

    public static class AInAppPurchase
    {
        public static event EventHandler<ReceiptReceivedEventArgs> ReceiptReceived;
        public static event EventHandler<ReceiptReceivedEventArgs> PurchaseFailed;
        public static event EventHandler<ReceiptReceivedEventArgs> PurchaseCancelled;
        public static event EventHandler<StoreItemsReceivedEventArgs> StoreItemsReceived;

        internal static readonly List<Receipt> Owned = new List<Receipt>();
        static InAppPurchaseProperties properties;

        public static void Init(InAppPurchaseProperties props)
        {
            properties = props;
        }

        public static bool IsSupported(StoreCapability capability)
        {
            return false;
        }

        public static void RequestPurchase(string sku, ItemType type, string developerPayload)
        {
            if (PurchaseFailed != null)
                PurchaseFailed(null, new ReceiptReceivedEventArgs(null, sku, ResponseStatus.BillingUnavailable, ResponseOrigin.PurchaseResponse));
        }

        // The store answers, but it sells nothing here.
        public static void QueryStoreItems(IList<string> skus)
        {
            if (StoreItemsReceived != null)
                StoreItemsReceived(null, new StoreItemsReceivedEventArgs(ResponseStatus.BillingUnavailable, new List<ItemDescription>(), skus));
        }

        // Restores every receipt still owned: managed items and unconsumed consumables.
        public static void QueryOwnedItems()
        {
            foreach (Receipt receipt in Owned.ToArray())
                Raise(receipt, ResponseOrigin.RestoreResponse);
        }

        // Test hook: a purchase the store grants.
        public static void DeliverReceipt(Receipt receipt)
        {
            Owned.Add(receipt);
            Raise(receipt, ResponseOrigin.PurchaseResponse);
        }

        static void Raise(Receipt receipt, ResponseOrigin origin)
        {
            if (ReceiptReceived != null)
                ReceiptReceived(null, new ReceiptReceivedEventArgs(receipt, receipt.Sku, ResponseStatus.OK, origin));
        }
    }

    public static class Marketplace
    {
        // No store app on this machine to open.
        public static void LaunchRateTheGame()
        {
        }
    }

    public class AInAppPurchaseZenmetorAnalyticsIntegration
    {
        public static AInAppPurchaseZenmetorAnalyticsIntegration Integrate()
        {
            return new AInAppPurchaseZenmetorAnalyticsIntegration();
        }

        public void HandleLogPurchaseRequested(string sku)
        {
            AStatsManager.LogEvent("purchase_requested", sku);
        }
    }
}
