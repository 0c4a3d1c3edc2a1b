using UnityEngine;
using Soomla.Store;
using System.Collections.Generic;


/// <summary>
/// This class defines our game's economy, which is composed of the definition of:
/// * Virtual Currencies
/// * Virtual Goods
/// * Currency Packs
/// * Virtual Categories
/// 
/// </summary> 
public class ShopAssets : IStoreAssets {
    
    /// <summary>
    /// see parent
    /// </summary>
    public int GetVersion() {
        return 0;
    }

    /*
     * Hints 
     * */
    public const string HINTS_1_ID = "1hint";
    /// <summary>
    /// "1hint" is used as the item id, as the market product id and as the good item id in every
    /// hint pack. HINTS_1_ID holds the same string, so these must change together.
    /// </summary>
    public static VirtualGood HINT_GOOD = new SingleUseVG(
        "1 hint",                                                         // name
        "1 hint for your levels", // description
        "1hint",                                                   // item id
        new PurchaseWithMarket("1hint", 0.99));                       // the way this virtual good is purchased

	public const string HINTS_3_PACK_ID = "3hints";
	/// <summary>
	/// The first argument is the item id of the single good the pack grants, here "1hint", so
	/// buying this pack adds 3 units of HINT_GOOD. Renaming "1hint" means updating every hint pack
	/// too. At 0.99 for 3, each hint costs 0.33.
	/// </summary>
	public static VirtualGood HINT3_GOOD = new SingleUsePackVG(
		"1hint",                                                         // good item id
		3,                        // amount
		"3 hints",                        // name
		"3 hints for your levels", // description
		"3hints",                                                   // item id
		new PurchaseWithMarket("3hints", 0.99));                       // the way this virtual good is purchased

	public const string HINTS_5_PACK_ID = "5hints";
	public static VirtualGood HINT5_GOOD = new SingleUsePackVG(
		"1hint",                                                         // good item id
		5,                        // amount
		"5 hints",                        // name
		"5 hints for your levels", // description
		"5hints",                                                   // item id
		new PurchaseWithMarket("5hints", 0.99));                       // the way this virtual good is purchased

	public const string HINTS_10_PACK_ID = "10hints";
	public static VirtualGood HINT10_GOOD = new SingleUsePackVG(
		"1hint",                                                         // good item id
		10,                        // amount
		"10 hints",                        // name
		"10 hints for your levels", // description
		"10hints",                                                   // item id
		new PurchaseWithMarket("10hints", 1.49));                       // the way this virtual good is purchased

	public const string HINTS_20_PACK_ID = "20hints";
	/// <summary>
	/// At 1.99 for 20, each hint costs about 0.10, against 0.149 each in the 10-pack.
	/// </summary>
	public static VirtualGood HINT20_GOOD = new SingleUsePackVG(
		"1hint",                                                         // good item id
		20,                        // amount
		"20 hints",                        // name
		"20 hints for your levels", // description
		"20hints",                                                   // item id
		new PurchaseWithMarket("20hints", 1.99));                       // the way this virtual good is purchased

	/* 
	 * Skips
	 */
	public const string SKIPS_1_ID = "1skip";
	/// <summary>
	/// "1skip" plays the same role for the skip packs as "1hint" does for the hint packs.
	/// SKIPS_1_ID holds the same string.
	/// </summary>
	public static VirtualGood SKIP_GOOD = new SingleUseVG(
		"1 skip",                                                         // name
		"1 skip for your levels", // description
		"1skip",                                                   // item id
		new PurchaseWithMarket("1skip", 0.99));                       // the way this virtual good is purchased

	public const string SKIPS_2_PACK_ID = "2skips";
	public static VirtualGood SKIP2_GOOD = new SingleUsePackVG(
		"1skip",                                                         // good item id
		2,                        // amount
		"2 skips",                        // name
		"2 skips for your levels", // description
		"2skips",                                                   // item id
		new PurchaseWithMarket("2skips", 0.99));                       // the way this virtual good is purchased

	public const string SKIPS_3_PACK_ID = "3skips";
	public static VirtualGood SKIP3_GOOD = new SingleUsePackVG(
		"1skip",                                                         // good item id
		3,                        // amount
		"3 skips",                        // name
		"3 skips for your levels", // description
		"3skips",                                                   // item id
		new PurchaseWithMarket("3skips", 0.99));                       // the way this virtual good is purchased

	public const string SKIPS_5_PACK_ID = "5skips";
	public static VirtualGood SKIP5_GOOD = new SingleUsePackVG(
		"1skip",                                                         // good item id
		5,                        // amount
		"5 skips",                        // name
		"5 skips for your levels", // description
		"5skips",                                                   // item id
		new PurchaseWithMarket("5skips", 1.49));                       // the way this virtual good is purchased

	public const string SKIPS_10_PACK_ID = "10skips";
	/// <summary>
	/// At 1.99 for 10, each skip costs about 0.20, against 0.298 each in the 5-pack.
	/// </summary>
	public static VirtualGood SKIP10_GOOD = new SingleUsePackVG(
		"1skip",                                                         // good item id
		10,                        // amount
		"10 skips",                        // name
		"10 skips for your levels", // description
		"10skips",                                                   // item id
		new PurchaseWithMarket("10skips", 1.99));                       // the way this virtual good is purchased

    /// <summary>
    /// see parent
    /// </summary>
    public VirtualGood[] GetGoods() {
        // The packs only point at "1hint" and "1skip", so HINT_GOOD and SKIP_GOOD stay in this
        // list alongside them.
        return new VirtualGood[] { 
			HINT_GOOD, 
			HINT3_GOOD, 
			HINT5_GOOD, 
			HINT10_GOOD,
			HINT20_GOOD,
			SKIP_GOOD, 
			SKIP2_GOOD, 
			SKIP3_GOOD, 
			SKIP5_GOOD, 
			SKIP10_GOOD};
    }

    /// <summary>
    /// see parent
    /// </summary>
    public VirtualCurrency[] GetCurrencies() {
        // Every good is bought with PurchaseWithMarket, so no virtual currency is defined.
        return new VirtualCurrency[]{};
    }

    /// <summary>
    /// see parent
    /// </summary>
    public VirtualCurrencyPack[] GetCurrencyPacks() {
        return new VirtualCurrencyPack[]{};
    }

    /* Virtual Categories */
    // Everything is put under a general category.
    public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory(
            "General", new List<string>(new string[] { "1hint", "1skip"})
    );

    /// <summary>
    /// see parent
    /// </summary>
    public VirtualCategory[] GetCategories() {
        // Only "1hint" and "1skip" are in this category, so the pack goods belong to no category.
        return new VirtualCategory[]{GENERAL_CATEGORY};
    }
}
