/*
 * Tests check the store wiring through the shared harness: startup logs, and purchases through
 * IAPManager and settings that BillingStandIn cancels unless its paid flag is set. They also check
 * that an owned no_ads item turns the ads pref off only after the game is launched again on the
 * same device. The last test shows a paid coin pack being credited and spent on a hero unlock.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests : GameTest
{
	[Fact]
	public void StoreStartsWithTheCatalogueAndLogsItsEvents()
	{
		// Startup restores transactions and reports initialization before any test action.
		Assert.Contains("SoomlaMessage: OnRestoreTransactionsStarted", log.ToString());
		Assert.Contains("SoomlaMessage: onSoomlaStoreInitialized: 0", log.ToString());
		game.Get<Soomla.Store.HumanVsRobots.IAPManager>().buy250Coins();
		Assert.Contains("SoomlaMessage: OnItemPurchaseStarted: 250_coins", log.ToString());
	}

	[Fact]
	public void UnpaidPurchasesAreCancelledAndOwnedAdRemovalTurnsAdsOff()
	{
		game.Tap("onSettingsRemoveAdsClick");
		game.Get<Soomla.Store.HumanVsRobots.IAPManager>().buy250Coins();
		Assert.Contains("SoomlaMessage: OnMarketPurchaseCancelledno_ads", log.ToString());
		Assert.Contains("SoomlaMessage: OnMarketPurchaseCancelled250_coins", log.ToString());
		Assert.Equal(0, StoreInventory.GetItemBalance("no_ads"));
		// A cancelled purchase leaves the inventory empty and ads on.
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));

		BillingStandIn.paid = true;
		game.Tap("onSettingsRemoveAdsClick");
		Assert.Contains("SoomlaMessage: OnItemPurchased: no_ads", log.ToString());
		// Buying no_ads does not change the ads pref in the same session.
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));
		// Relaunching on the same device keeps the inventory, and at startup the owned item
		// switches ads off.
		Launch(newDevice: false);
		Assert.Equal(1, StoreInventory.GetItemBalance("no_ads"));
		Assert.Equal(0, PlayerPrefs.GetInt("ads"));
	}

	[Fact]
	public void APaidCoinPackIsCreditedAndUnlocksAHero()
	{
		BillingStandIn.paid = true;
		game.Tap("onTapToPlayClick");
		game.Tap("OnButtonNextClick");
		// This first unlock lacks the price and buys the pack, which is credited at once; the
		// second tap spends exactly 250.
		game.Tap("OnUnlockButtonClick");
		Assert.Equal(250, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal("250", game.Get<characterManager>().totalCoinsCount.text);
		game.Tap("OnUnlockButtonClick");
		Assert.Equal("true", PlayerPrefs.GetString("unlockPinky"));
		Assert.Equal(0, PlayerPrefs.GetInt("totalCoins"));
	}
}
