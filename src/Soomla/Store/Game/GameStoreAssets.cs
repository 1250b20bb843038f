using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;

namespace Soomla.Store.Game
{
    /// <summary>
    /// This class defines our game's economy, which includes virtual goods.
    /// virtual currency, currency packs, and the in-game store.
    /// </summary>
    public class GameStoreAssets : IStoreAssets
    {

        /** virtual currencies **/

        public static VirtualCurrency MAIN_CURRENCY = new VirtualCurrency(
        "Moeda",                                                //name
        "",                                                     //description
        MAIN_CURRENCY_ITEM_ID                                   //item id
					);

        /** virtual currency packs **/

        public static VirtualCurrencyPack PACK_A = new VirtualCurrencyPack(
        "Pack A",                                               //name
        "",                                                     //description
        PACK_A_ID,                                              //item id
        10000,                                                    //number of currencies in the pack
        MAIN_CURRENCY_ITEM_ID,                                  //the currency associated with this pack
        new PurchaseWithMarket(PACK_A_ID, 1.99)					//purchase type
					);

        /// <summary>
        /// Pack B gives 50000 coins for 4.99, about 10020 coins per unit of price, roughly twice
        /// Pack A's rate (10000 for 1.99, about 5025). Keep this ladder in mind when repricing
        /// packs.
        /// </summary>
        public static VirtualCurrencyPack PACK_B = new VirtualCurrencyPack(
        "Pack B",                                               //name
        "",                                                     //description
        PACK_B_ID,                                              //item id
        50000,                                                    //number of currencies in the pack
        MAIN_CURRENCY_ITEM_ID,                                  //the currency associated with this pack
        new PurchaseWithMarket(PACK_B_ID, 4.99)					//purchase type
					);

        /// <summary>
        /// Pack C gives 150000 coins for 9.99, about 15015 per unit of price, the best rate of the
        /// three. For example, it buys 60 skill boosts at 2500 each.
        /// </summary>
        public static VirtualCurrencyPack PACK_C = new VirtualCurrencyPack(
        "Pack C",                                               //name
        "",                                                     //description
        PACK_C_ID,                                              //item id
        150000,                                                    //number of currencies in the pack
        MAIN_CURRENCY_ITEM_ID,                                  //the currency associated with this pack
        new PurchaseWithMarket(PACK_C_ID, 9.99)					//purchase type
					);

        /** virtual categories **/
        public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
        "Geral", new List<string>(new string[] { NO_ADS_LIFETIME_PRODUCT_ID, 
                                                 DAYOFF_A_ID,
                                                 DAYOFF_B_ID,
                                                 DAYOFF_C_ID,
                                                 DAYOFF_D_ID,
                                                 DAYOFF_E_ID,
                                                 DAYOFF_F_ID,
                                                 DAYOFF_G_ID,
                                                 DAYOFF_H_ID,
                                                 DAYOFF_I_ID,
                                                 DAYOFF_J_ID,
                                                 DAYOFF_K_ID,
                                                 PHYSIO_ID,
												 PRODUCT_A_ID,
												 PRODUCT_B_ID,
												 PRODUCT_C_ID,
                                                 PRODUCT_D_ID,
                                                 PRODUCT_E_ID,
                                                 PRODUCT_F_ID,
                                                 PRODUCT_G_ID,
                                                 PRODUCT_H_ID
        })
        );

        /** Virtual Goods **/

        // Non-Expiring, No Ads
        public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
        "No Ads",                                       // name
        "No More Ads!",                                 // description
        NO_ADS_LIFETIME_PRODUCT_ID,                             // item id
        new PurchaseWithMarket(NO_ADS_LIFETIME_PRODUCT_ID, 1.99)// the way this virtual good is purchased
					);

        /// <summary>
        /// Every coin-priced good names its currency by the literal "currency_main". It must stay
        /// equal to MAIN_CURRENCY_ITEM_ID, or the purchase will point at a currency the store does
        /// not define.
        /// </summary>
        public static VirtualGood DAYOFF_A = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_A_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 1499)// the way this virtual good is purchased
					);

        /// <summary>
        /// Each day-off good is a separate SingleUseVG with its own id and price but the same name
        /// and description, so players can only tell them apart by price.
        /// </summary>
        public static VirtualGood DAYOFF_B = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_B_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 899)// the way this virtual good is purchased
					);

        public static VirtualGood DAYOFF_C = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_C_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 789)// the way this virtual good is purchased
					);

        public static VirtualGood DAYOFF_D = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_D_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 1699)// the way this virtual good is purchased
					);

        public static VirtualGood DAYOFF_E = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_E_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 499)// the way this virtual good is purchased
					);

        public static VirtualGood DAYOFF_F = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_F_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 549)// the way this virtual good is purchased
					);

        public static VirtualGood DAYOFF_G = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_G_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 299)// the way this virtual good is purchased
					);

        public static VirtualGood DAYOFF_H = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_H_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 349)// the way this virtual good is purchased
					);

        public static VirtualGood DAYOFF_I = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_I_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 329)// the way this virtual good is purchased
					);

        public static VirtualGood DAYOFF_J = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_J_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 629)// the way this virtual good is purchased
					);

        /// <summary>
        /// This price is zero coins, so the balance check and deduction for this item take nothing.
        /// </summary>
        public static VirtualGood DAYOFF_K = new SingleUseVG(
        "Day Off",                                              // name
        "Enjoy your dayoff",                                    // description
        DAYOFF_K_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 000)// the way this virtual good is purchased
					);

        /// <summary>
        /// Physiotherapy costs 1000 coins. Pack A's 10000 coins cover ten of these.
        /// </summary>
        public static VirtualGood PHYSIO = new SingleUseVG(
        "Physioterapy",                                              // name
        "Reduce your fadiga",                                    // description
        PHYSIO_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 1000)// the way this virtual good is purchased
					);

        /// <summary>
        /// Energy Drink and Anti-Fatigue share the price of 1250 coins, so Pack A covers eight of
        /// either, leaving 0 coins.
        /// </summary>
        public static VirtualGood PRODUCT_A = new SingleUseVG(
        "Energy Drink",                                              // name
        "Feeling Tired? \n \n Buy the ENERGY DRINK to recover your energy bar completely!",                                    // description
        PRODUCT_A_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 1250)// the way this virtual good is purchased
					);


        public static VirtualGood PRODUCT_B = new SingleUseVG(
        "Anti-Fatigue",                                              // name
        "Fatigue High Level? \n \n Buy the ANTI-FADIGA to recover your fatigue bar completely!",                                    // description
        PRODUCT_B_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 1250)// the way this virtual good is purchased
					);

        /// <summary>
        /// All six skill boosts (Speed through Pass) cost 2500 coins each. Pack A covers four, and
        /// buying all six needs 15000 coins, more than Pack A alone.
        /// </summary>
        public static VirtualGood PRODUCT_C = new SingleUseVG(
        "Speed Increase",                                              // name
        "Buy to increase your Speed skill permanently in ONE Level",                                    // description
        PRODUCT_C_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 2500)// the way this virtual good is purchased
					);

        public static VirtualGood PRODUCT_D = new SingleUseVG(
        "Stamina Increase",                                              // name
        "Buy to increase your Stamina skill permanently in ONE Level",                                    // description
        PRODUCT_D_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 2500)// the way this virtual good is purchased
                    );

        public static VirtualGood PRODUCT_E = new SingleUseVG(
        "Shoot Increase",                                              // name
        "Buy to increase your Shoot skill permanently in ONE Level",                                    // description
        PRODUCT_E_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 2500)// the way this virtual good is purchased
					);

        public static VirtualGood PRODUCT_F = new SingleUseVG(
        "Defense Increase",                                              // name
        "Buy to increase your Defense skill permanently in ONE Level",                                    // description
        PRODUCT_F_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 2500)// the way this virtual good is purchased
					);

        public static VirtualGood PRODUCT_G = new SingleUseVG(
        "Control Increase",                                              // name
        "Buy to increase your Control skill permanently in ONE Level",                                    // description
        PRODUCT_G_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 2500)// the way this virtual good is purchased
					);

        public static VirtualGood PRODUCT_H = new SingleUseVG(
        "Pass Increase",                                              // name
        "Buy to increase your Pass skill permanently in ONE Level",                                    // description
        PRODUCT_H_ID,                                             // item id
        new PurchaseWithVirtualItem("currency_main", 2500)// the way this virtual good is purchased
					);


		/** Products IDs **/

        // Marker for the single in-app, virtual currency in the game
        public const string MAIN_CURRENCY_ITEM_ID = "currency_main";

        // IAP Currency Pack (Consumable)
        public const string PACK_A_ID = "pack_a";
        /// <summary>
        /// Market-purchased ids like this are passed to PurchaseWithMarket above as the store
        /// product id. Renaming one changes which billing product is bought.
        /// </summary>
        public const string PACK_B_ID = "pack_b";
        public const string PACK_C_ID = "pack_c";


        // Non-Expiring, No Ads
        public const string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads";

        /// <summary>
        /// These ids appear in three places: the good's constructor, GENERAL_CATEGORY, and
        /// GetGoods. A new day-off needs all three.
        /// </summary>
        public const string DAYOFF_A_ID = "dayoff_a";
        public const string DAYOFF_B_ID = "dayoff_b";
        public const string DAYOFF_C_ID = "dayoff_c";
        public const string DAYOFF_D_ID = "dayoff_d";
        public const string DAYOFF_E_ID = "dayoff_e";
        public const string DAYOFF_F_ID = "dayoff_f";
        public const string DAYOFF_G_ID = "dayoff_g";
        public const string DAYOFF_H_ID = "dayoff_h";
        public const string DAYOFF_I_ID = "dayoff_i";
        public const string DAYOFF_J_ID = "dayoff_j";
        public const string DAYOFF_K_ID = "dayoff_k";

        /// <summary>
        /// The product ids are listed in GENERAL_CATEGORY between PHYSIO_ID and the end, in the
        /// same order as GetGoods returns them.
        /// </summary>
        public const string PRODUCT_A_ID = "product_a";
        public const string PRODUCT_B_ID = "product_b";
        public const string PRODUCT_C_ID = "product_c";
        public const string PRODUCT_D_ID = "product_d";
        public const string PRODUCT_E_ID = "product_e";
        public const string PRODUCT_F_ID = "product_f";
        public const string PRODUCT_G_ID = "product_g";
        public const string PRODUCT_H_ID = "product_h";

        /// <summary>
        /// PHYSIO_ID is referenced by the static PHYSIO field declared above. This works because
        /// const strings are resolved at compile time, not during static initialization.
        /// </summary>
        public const string PHYSIO_ID = "physio";




        /** Implementation of the `IStoreAssets` interface **/

        public int GetVersion()
        {
            // SOOMLA compares this number with the one it last saw, to decide whether stored store
            // metadata must be rebuilt. It stays 0 here, so edits to goods may need a bump to take
            // effect on installed copies.
            return 0;
        }

        public VirtualCurrency[] GetCurrencies()
        {
            // Only one currency is returned. Every pack and coin-priced good refers to it by
            // "currency_main".
            return new VirtualCurrency[] { MAIN_CURRENCY };
        }

        public VirtualGood[] GetGoods()
        {
            // A new array is built on each call, so callers cannot alter the shared list. Every
            // good defined above must appear here to be known to the store.
            return new VirtualGood[] { NO_ADS_LTVG, DAYOFF_A, DAYOFF_B, DAYOFF_C, DAYOFF_D, DAYOFF_E, DAYOFF_F, DAYOFF_G, DAYOFF_H, DAYOFF_I, DAYOFF_J, DAYOFF_K, PHYSIO, PRODUCT_A, PRODUCT_B, PRODUCT_C, PRODUCT_D, PRODUCT_E, PRODUCT_F, PRODUCT_G, PRODUCT_H };
        }

        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            // Packs are returned in ascending size: 10000, 50000, then 150000 coins.
            return new VirtualCurrencyPack[] { PACK_A, PACK_B, PACK_C };
        }

        public VirtualCategory[] GetCategories()
        {
            // There is a single category. Its id list must cover the same goods as GetGoods.
            return new VirtualCategory[] { GENERAL_CATEGORY };
        }
    }
}
