// Stands in for the Soomla store's services: SoomlaStore (initialisation with the game's
// IStoreAssets, and the billing switch), StoreInfo (items by id), StoreInventory (balances and
// buying) and StoreEvents.
using System;
using System.Collections.Generic;

namespace Soomla.Store
{
	public class VirtualItemNotFoundException : Exception
	{
		public VirtualItemNotFoundException(string itemId) : base("Virtual item not found: " + itemId) { }
	}

	public class InsufficientFundsException : Exception
	{
		public InsufficientFundsException(string itemId) : base("Not enough " + itemId) { }
	}

	public static class SoomlaStore
	{
		// Test-only: true makes the billing answer paid. Nothing in the game or example sets it.
		public static bool MarketPaid;

		public static void Initialize(IStoreAssets assets)
		{
			StoreInfo.SetStoreAssets(assets);
		}

		// Host part: billing back to unpaid, and the purchase listeners forgotten.
		public static void ResetHost()
		{
			MarketPaid = false;
			StoreEvents.OnMarketPurchase = delegate { };
		}
	}

	public static class StoreInfo
	{
		static Dictionary<string, VirtualItem> items = new Dictionary<string, VirtualItem>();
		public static List<VirtualCategory> Categories = new List<VirtualCategory>();

		internal static void SetStoreAssets(IStoreAssets assets)
		{
			items.Clear();
			foreach (VirtualCurrency c in assets.GetCurrencies()) items[c.ItemId] = c;
			foreach (VirtualGood g in assets.GetGoods()) items[g.ItemId] = g;
			foreach (VirtualCurrencyPack p in assets.GetCurrencyPacks()) items[p.ItemId] = p;
			Categories = new List<VirtualCategory>(assets.GetCategories());
		}

		public static VirtualItem GetItemByItemId(string itemId)
		{
			VirtualItem item;
			if (!items.TryGetValue(itemId, out item)) throw new VirtualItemNotFoundException(itemId);
			return item;
		}
	}

	public static class StoreInventory
	{
		public static int GetItemBalance(string itemId)
		{
			return StoreInfo.GetItemByItemId(itemId).GetBalance();
		}

		public static void GiveItem(string itemId, int amount)
		{
			StoreInfo.GetItemByItemId(itemId).Give(amount);
		}

		public static void TakeItem(string itemId, int amount)
		{
			StoreInfo.GetItemByItemId(itemId).Take(amount);
		}

		public static bool CanAfford(string itemId)
		{
			return ((PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId)).PurchaseType.CanAfford();
		}

		public static void BuyItem(string itemId)
		{
			((PurchasableVirtualItem)StoreInfo.GetItemByItemId(itemId)).Buy();
		}
	}

	public static class StoreEvents
	{
		public static Action<PurchasableVirtualItem, string, Dictionary<string, string>> OnMarketPurchase = delegate { };
	}
}
