/*
 * Keeps one store manager alive across scenes, subscribes logging handlers to Soomla store events
 * and initializes the store with MyAssetStore. Purchases started by buyNoAds and buy250Coins turn
 * into saved state. An owned no-ads item sets "ads" to 0 when the store initializes, and each
 * completed 250-coin purchase adds 250 to "totalCoins".
 */
using UnityEngine;
using System.Collections.Generic;
using Soomla.Store;


namespace Soomla.Store.HumanVsRobots
{
public class IAPManager : MonoBehaviour {

	public static IAPManager instance = null;

	/// <summary>
	/// The first instance survives scene loads. A later one removes only this component and leaves
	/// its GameObject in place.
	/// </summary>
	void Awake(){
		if (instance == null) {
				
			instance = this;
			DontDestroyOnLoad (gameObject);

		} else {
		
			Destroy(this);
		}
	}

		void Start(){
			// Handlers are attached before Initialize is called, which can raise the initialized
			// event.
			StoreEvents.OnSoomlaStoreInitialized += this.onSoomlaStoreInitialized;

			StoreEvents.OnMarketPurchaseStarted += this.OnMarketPurchaseStarted;
			StoreEvents.OnMarketPurchase += this.OnMarketPurchase;
			StoreEvents.OnMarketPurchaseCancelled += this.OnMarketPurchaseCancelled;

			StoreEvents.OnItemPurchaseStarted += this.OnItemPurchaseStarted;
			StoreEvents.OnItemPurchased += this.OnItemPurchased;

			StoreEvents.OnRestoreTransactionsStarted += this.OnRestoreTransactionsStarted;
			StoreEvents.OnRestoreTransactionsFinished += this.OnRestoreTransactionsFinished;
			SoomlaStore.Initialize (new MyAssetStore());
	}

	public void buyNoAds(){
			StoreInventory.BuyItem (MyAssetStore.SOOMLA_ADS);
		}
		
		public void buy250Coins(){
			StoreInventory.BuyItem (MyAssetStore.SOOMLA_250COINS);
		}
	    
	    public void onSoomlaStoreInitialized() {
		int balance = StoreInventory.GetItemBalance(MyAssetStore.SOOMLA_ADS);
		Debug.Log("SoomlaMessage: onSoomlaStoreInitialized: " + balance);
		
		// Any positive balance of the no-ads item saves "ads" as 0, which the main menu scene
		// reads to hide the remove-ads button.
		if (balance >= 1) {
			PlayerPrefs.SetInt ("ads" ,0);
		}
		
	}
	    public void OnItemPurchaseStarted(PurchasableVirtualItem pvi) {
	    	Debug.Log("SoomlaMessage: OnItemPurchaseStarted: " + pvi.ItemId);
	
	    }
	    
	    public void OnItemPurchased(PurchasableVirtualItem pvi, string name) {
	    	Debug.Log("SoomlaMessage: OnItemPurchased: " + pvi.ItemId);
	    	if (pvi.ItemId == MyAssetStore.SOOMLA_250COINS) {
	    		// For example, a stored 40 becomes 290, and a missing key reads as 0 and becomes
	    		// 250.
	    		PlayerPrefs.SetInt ("totalCoins", PlayerPrefs.GetInt ("totalCoins") + 250);
	    	}
	    }
	    
	        public void OnMarketPurchaseStarted(PurchasableVirtualItem pvi) {
    	Debug.Log("SoomlaMessage: OnMarketPurchaseStarted" + pvi.ItemId);
    }
    
    public void OnMarketPurchase(PurchasableVirtualItem pvi, 
                                             string name, 
                                             Dictionary<string, string> dict) {
    	Debug.Log("SoomlaMessage: OnMarketPurchase" + pvi.ItemId);
    	
    }

    public void OnMarketPurchaseCancelled(PurchasableVirtualItem pvi) {
    	Debug.Log("SoomlaMessage: OnMarketPurchaseCancelled" + pvi.ItemId);		
    }
    
    public void OnRestoreTransactionsStarted() {
    	Debug.Log("SoomlaMessage: OnRestoreTransactionsStarted");

    }
    public void OnRestoreTransactionsFinished(bool success) {
        Debug.Log("SoomlaMessage: OnRestoreTransactionsFinished" + success);
        
    }
	
}
}
