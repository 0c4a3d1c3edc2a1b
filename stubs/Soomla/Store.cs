// A plain stand-in for the Soomla store and the billing behind it, written for ColorBox from its callers; not Soomla's code.
// The billing answers unpaid, so a purchase grants nothing; only a test's own call to Billing.AnswerPaid makes it
// answer paid, and then the store reports the purchase of that item through StoreEvents.OnItemPurchased.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
    public interface IStoreAssets
    {
        int GetVersion();
        VirtualCurrency[] GetCurrencies();
        VirtualGood[] GetGoods();
        VirtualCurrencyPack[] GetCurrencyPacks();
        VirtualCategory[] GetCategories();
    }

    public abstract class VirtualItem
    {
        public string Name;
        public string Description;
        public string ItemId;

        protected VirtualItem(string name, string description, string itemId)
        {
            Name = name;
            Description = description;
            ItemId = itemId;
        }
    }

    public abstract class PurchaseType
    {
    }

    public class PurchaseWithMarket : PurchaseType
    {
        public string ProductId;
        public double Price;

        public PurchaseWithMarket(string productId, double price)
        {
            ProductId = productId;
            Price = price;
        }
    }

    public abstract class PurchasableVirtualItem : VirtualItem
    {
        public PurchaseType PurchaseType;

        protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId)
        {
            PurchaseType = purchaseType;
        }
    }

    public abstract class VirtualGood : PurchasableVirtualItem
    {
        protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }

    public class SingleUseVG : VirtualGood
    {
        public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }

    public class SingleUsePackVG : VirtualGood
    {
        public string GoodItemId;
        public int GoodAmount;

        public SingleUsePackVG(string goodItemId, int amount, string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
            GoodItemId = goodItemId;
            GoodAmount = amount;
        }
    }

    public class VirtualCurrency : VirtualItem
    {
        public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId)
        {
        }
    }

    public class VirtualCurrencyPack : PurchasableVirtualItem
    {
        public VirtualCurrencyPack(string name, string description, string itemId, PurchaseType purchaseType)
            : base(name, description, itemId, purchaseType)
        {
        }
    }

    public class VirtualCategory
    {
        public string Name;
        public List<string> GoodItemIds;

        public VirtualCategory(string name, List<string> goodItemIds)
        {
            Name = name;
            GoodItemIds = goodItemIds;
        }
    }

    public static class Billing
    {
        static bool paid;

        public static void AnswerPaid(bool answer)
        {
            paid = answer;
        }

        internal static bool Pay(PurchaseWithMarket purchase)
        {
            Console.WriteLine("[billing] " + purchase.ProductId + " USD " + purchase.Price.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + ": " + (paid ? "paid" : "not paid"));
            return paid;
        }
    }

    public static class StoreEvents
    {
        public static Action<PurchasableVirtualItem, string> OnItemPurchased;
    }

    public static class SoomlaStore
    {
        static Dictionary<string, PurchasableVirtualItem> items = new Dictionary<string, PurchasableVirtualItem>();

        /// <summary>
        /// Only goods and currency packs are registered, and the version, currencies and categories
        /// are never read; Soomla's own store also keeps currencies and categories for lookup.
        /// </summary>
        public static void Initialize(IStoreAssets assets)
        {
            items.Clear();
            foreach (VirtualGood good in assets.GetGoods())
                items[good.ItemId] = good;
            foreach (VirtualCurrencyPack pack in assets.GetCurrencyPacks())
                items[pack.ItemId] = pack;
        }

        internal static PurchasableVirtualItem GetItem(string itemId)
        {
            PurchasableVirtualItem item;
            if (!items.TryGetValue(itemId, out item))
                throw new ArgumentException("the store has no item " + itemId);
            return item;
        }
    }

    public static class StoreInventory
    {
        public static void BuyItem(string itemId)
        {
            PurchasableVirtualItem item = SoomlaStore.GetItem(itemId);
            // Each purchase type is cast to PurchaseWithMarket, so an item bought with virtual
            // currency would throw InvalidCastException here, and the event fires inside this
            // call; Soomla's own store handles virtual-currency purchases and reports market ones
            // once billing answers.
            if (Billing.Pay((PurchaseWithMarket)item.PurchaseType) && StoreEvents.OnItemPurchased != null)
                StoreEvents.OnItemPurchased(item, "");
        }
    }
}
