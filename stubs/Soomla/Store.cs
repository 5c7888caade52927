// Replacement of the Soomla store library, not its code, with a billing stand-in (BillingStandIn) in
// place of the app store: no store is reached. The store keeps item balances; the billing stand-in
// answers every purchase unpaid, unless a test's own call sets it paid.
using System;
using System.Collections.Generic;
using System.Linq;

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

	public abstract class PurchaseType
	{
	}

	public sealed class PurchaseWithMarket : PurchaseType
	{
		public PurchaseWithMarket(string productId, double price)
		{
		}
	}

	public abstract class PurchasableVirtualItem
	{
		public string ItemId;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType)
		{
			ItemId = itemId;
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	/// <summary>Bought once and owned for good.</summary>
	public sealed class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	/// <summary>Each purchase adds one to the balance.</summary>
	public sealed class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType)
			: base(name, description, itemId, purchaseType)
		{
		}
	}

	public sealed class VirtualCategory
	{
		public VirtualCategory(string name, List<string> goodItemIds)
		{
		}
	}

	public sealed class VirtualCurrency
	{
	}

	public sealed class VirtualCurrencyPack
	{
	}

	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized = delegate { }, OnRestoreTransactionsStarted = delegate { };
		public static Action<bool> OnRestoreTransactionsFinished = delegate { };
		public static Action<PurchasableVirtualItem> OnItemPurchaseStarted = delegate { }, OnMarketPurchaseStarted = delegate { }, OnMarketPurchaseCancelled = delegate { };
		public static Action<PurchasableVirtualItem, string> OnItemPurchased = delegate { };
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
	}

	public static class SoomlaStore
	{
		internal static Dictionary<string, VirtualGood> goods = new Dictionary<string, VirtualGood>();

		/// <summary>Registers the goods by item id, restores the lifetime goods the store has sold, then reports ready.</summary>
		public static void Initialize(IStoreAssets storeAssets)
		{
			goods = storeAssets.GetGoods().ToDictionary(g => g.ItemId);
			StoreEvents.OnRestoreTransactionsStarted();
			foreach (VirtualGood good in goods.Values.Where(g => g is LifetimeVG && BillingStandIn.sold.Contains(g.ItemId)))
				StoreInventory.balances[good.ItemId] = 1;
			StoreEvents.OnRestoreTransactionsFinished(true);
			StoreEvents.OnSoomlaStoreInitialized();
		}
	}

	public static class StoreInventory
	{
		internal static Dictionary<string, int> balances = new Dictionary<string, int>();

		public static int GetItemBalance(string itemId)
		{
			return balances.TryGetValue(itemId, out int balance) ? balance : 0;
		}

		public static void BuyItem(string itemId)
		{
			if (!SoomlaStore.goods.TryGetValue(itemId, out VirtualGood good))
				throw new InvalidOperationException("No virtual item with id " + itemId);
			StoreEvents.OnItemPurchaseStarted(good);
			StoreEvents.OnMarketPurchaseStarted(good);
			if (!BillingStandIn.Charge(good.ItemId))
			{
				StoreEvents.OnMarketPurchaseCancelled(good);
				return;
			}
			StoreEvents.OnMarketPurchase(good, "", new Dictionary<string, string>());
			balances[itemId] = good is LifetimeVG ? 1 : GetItemBalance(itemId) + 1;
			StoreEvents.OnItemPurchased(good, "");
		}
	}

	/// <summary>
	/// Billing stand-in for the app store: every purchase is answered unpaid. Only a test's own call
	/// sets it paid; then a purchase goes through and the store keeps a record of what it sold.
	/// </summary>
	public static class BillingStandIn
	{
		internal static HashSet<string> sold = new HashSet<string>();

		public static bool paid { get; set; }

		internal static bool Charge(string itemId)
		{
			if (paid)
				sold.Add(itemId);
			return paid;
		}
	}
}
