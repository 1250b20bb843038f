// Stands in for the Soomla store's economy model: IStoreAssets, the virtual items (currency,
// packs, single-use and lifetime goods, categories) and how each is bought (PurchaseWithMarket,
// PurchaseWithVirtualItem). A balance per item id is kept in PlayerPrefs.
using System;
using System.Collections.Generic;
using UnityEngine;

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

		public int GetBalance()
		{
			return PlayerPrefs.GetInt("store-balance-" + ItemId);
		}

		protected void SetBalance(int balance)
		{
			PlayerPrefs.SetInt("store-balance-" + ItemId, balance);
		}

		public virtual void Give(int amount)
		{
			SetBalance(GetBalance() + amount);
		}

		public virtual void Take(int amount)
		{
			SetBalance(Math.Max(0, GetBalance() - amount));
		}
	}

	public class VirtualCurrency : VirtualItem
	{
		public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId) { }
	}

	public abstract class PurchasableVirtualItem : VirtualItem
	{
		public PurchaseType PurchaseType;

		protected PurchasableVirtualItem(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId)
		{
			PurchaseType = purchaseType;
		}

		public virtual bool CanBuy()
		{
			return true;
		}

		public void Buy()
		{
			if (CanBuy()) PurchaseType.Buy(this);
		}
	}

	public abstract class VirtualGood : PurchasableVirtualItem
	{
		protected VirtualGood(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	public class SingleUseVG : VirtualGood
	{
		public SingleUseVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }
	}

	// Owned once: the balance is 1 or 0, and an owned one is not bought again.
	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType) { }

		public override bool CanBuy()
		{
			return GetBalance() < 1;
		}

		public override void Give(int amount)
		{
			if (amount > 0) SetBalance(1);
		}

		public override void Take(int amount)
		{
			if (amount > 0) SetBalance(0);
		}
	}

	// A pack holds no balance of its own: giving it gives its coins.
	public class VirtualCurrencyPack : PurchasableVirtualItem
	{
		public int CurrencyAmount;
		public string CurrencyItemId;

		public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseType purchaseType) : base(name, description, itemId, purchaseType)
		{
			CurrencyAmount = currencyAmount;
			CurrencyItemId = currencyItemId;
		}

		public override void Give(int amount)
		{
			StoreInfo.GetItemByItemId(CurrencyItemId).Give(CurrencyAmount * amount);
		}

		public override void Take(int amount)
		{
			StoreInfo.GetItemByItemId(CurrencyItemId).Take(CurrencyAmount * amount);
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

	public abstract class PurchaseType
	{
		public abstract bool CanAfford();
		public abstract void Buy(PurchasableVirtualItem item);
	}

	// Paid with a virtual item (the coins): the price is taken and the item given.
	public class PurchaseWithVirtualItem : PurchaseType
	{
		public string TargetItemId;
		public int Amount;

		public PurchaseWithVirtualItem(string targetItemId, int amount)
		{
			TargetItemId = targetItemId;
			Amount = amount;
		}

		public override bool CanAfford()
		{
			return StoreInventory.GetItemBalance(TargetItemId) >= Amount;
		}

		public override void Buy(PurchasableVirtualItem item)
		{
			if (!CanAfford()) throw new InsufficientFundsException(TargetItemId);
			StoreInventory.TakeItem(TargetItemId, Amount);
			item.Give(1);
		}
	}

	// Paid through the platform's billing. There is no billing here: the purchase stays unpaid
	// unless a test switches SoomlaStore.MarketPaid on.
	public class PurchaseWithMarket : PurchaseType
	{
		public string ProductId;
		public double Price;

		public PurchaseWithMarket(string productId, double price)
		{
			ProductId = productId;
			Price = price;
		}

		public override bool CanAfford()
		{
			return true;
		}

		public override void Buy(PurchasableVirtualItem item)
		{
			Console.WriteLine("billing: " + item.ItemId + (SoomlaStore.MarketPaid ? " paid" : " unpaid"));
			if (!SoomlaStore.MarketPaid) return;
			item.Give(1);
			StoreEvents.OnMarketPurchase(item, "", new Dictionary<string, string>());
		}
	}
}
