/*
 * Declares the store catalog handed to Soomla. It has no currencies or currency packs, two goods
 * bought through the market for 0.99 each (a lifetime no-ads good and a single-use 250-coin good)
 * and one general category.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Soomla.Store;


namespace Soomla.Store.HumanVsRobots{
public class MyAssetStore : IStoreAssets{


    /** Static Final Members **/
	public const string IAP_ADS = "remove_ads_humansvsrobots";
	/// <summary>
	/// The IAP_ constants are market product ids. The SOOMLA_ constants are the item ids that
	/// IAPManager buys and checks, and the id literal in NO_ADS_LTVG matches SOOMLA_ADS.
	/// </summary>
	public const string IAP_UNLOCK250COINS = "buy_250_coins";
    public const string SOOMLA_ADS               = "no_ads";
    public const string SOOMLA_250COINS          = "250_coins";



    /** Virtual Goods **/

    public static VirtualGood NO_ADS_LTVG= new LifetimeVG("No Ads", "No More Ads!", "no_ads", new PurchaseWithMarket(IAP_ADS,0.99));
	public static VirtualGood UNLOCK_250coins  = new SingleUseVG ("Buy 250 Coins", "Buy 250 Coins to Unlock the Character", SOOMLA_250COINS,  new PurchaseWithMarket(IAP_UNLOCK250COINS, 0.99));

	/** Virtual Categories **/



    // Note: create the GENERAL category for the non-categorized goods

	public static VirtualCategory GENERAL_CATEGORY = new VirtualCategory("General", new List<string>(new String[]{UNLOCK_250coins.ToString()}));


    /// <summary>
    /// Returns a fixed 0 as the asset version.
    /// </summary>
    public int GetVersion() {
        return 0;
    }
		
	public VirtualCurrency[] GetCurrencies(){
		return new VirtualCurrency[]{};
	}

	public VirtualGood[] GetGoods() {
			// These two goods are the only items the store knows about.
			return new VirtualGood[] {
				 NO_ADS_LTVG,
				 UNLOCK_250coins
			};
	}
		
        public VirtualCurrencyPack[] GetCurrencyPacks() {
            return new VirtualCurrencyPack[]{};
        }
		
        public VirtualCategory[] GetCategories() {
            return new VirtualCategory[]{GENERAL_CATEGORY};
        }
		

	}
}
