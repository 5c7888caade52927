/*
 * Tests drive the character selection screen through the game harness by tapping named handlers.
 * They check which hero the characterManager shows, whether its select or unlock button is
 * visible, the coin label, PlayerPrefs unlock flags and store messages in the log. The constructor
 * opens the screen for every test, where Rumbo is shown first. Next and previous taps walk a ring
 * of heroes that wraps at both ends.
 */
using UnityEngine;
using Xunit;

public class SelectionTests : GameTest
{
	/// <summary>
	/// Looked up from the harness on each access, so it reflects the live component.
	/// </summary>
	characterManager Manager { get { return game.Get<characterManager>(); } }

	public SelectionTests()
	{
		game.Tap("onTapToPlayClick");
	}

	/// <summary>
	/// Checks the selected hero's name, that exactly one hero object in characterArray is active,
	/// and that the select and unlock buttons are never both visible.
	/// </summary>
	void Shown(string hero, bool selectable)
	{
		Assert.Equal(hero, Manager.gameObjectSelected.name);
		Assert.Single(Manager.characterArray, h => h.activeSelf);
		Assert.Equal(selectable, Manager.selectCharacterButton.activeSelf);
		Assert.Equal(!selectable, Manager.unlockButton.activeSelf);
	}

	[Fact]
	public void BrowsingWrapsAndShowsSelectOrUnlockFromTheFlags()
	{
		// Set before browsing, and Captain Spacey later shows as selectable, so flags are read
		// when a hero is shown.
		PlayerPrefs.SetString("unlockCaptain", "true");
		Shown("Rumbo", true);
		game.Tap("OnButtonNextClick");
		Shown("Pinky", false);
		game.Tap("OnButtonNextClick");
		Shown("Captain Spacey", true);
		Assert.False(Manager._500coins.activeSelf);
		game.Tap("onButtonPreviousClick");
		game.Tap("onButtonPreviousClick");
		Shown("Rumbo", true);
		// Previous from the first hero wraps to Snow Man, and next wraps back to Rumbo.
		game.Tap("onButtonPreviousClick");
		Shown("Snow Man", false);
		game.Tap("OnButtonNextClick");
		Shown("Rumbo", true);
	}

	[Fact]
	public void UnlockDeductsThePriceOrAsksTheStoreForCoins()
	{
		// Pinky costs 250, so 300 coins leave 50 after the unlock.
		PlayerPrefs.SetInt("totalCoins", 300);
		game.Tap("OnButtonNextClick");
		game.Tap("OnUnlockButtonClick");
		Assert.Equal(50, PlayerPrefs.GetInt("totalCoins"));
		Assert.Equal("50", Manager.totalCoinsCount.text);
		// A successful unlock sets both a price-keyed flag and a name-keyed flag.
		Assert.Equal("true", PlayerPrefs.GetString("unlock250Player"));
		Assert.Equal("true", PlayerPrefs.GetString("unlockPinky"));
		Shown("Pinky", true);

		game.Tap("OnButtonNextClick");
		game.Tap("OnUnlockButtonClick");
		// With only 50 coins left, the unlock asks the store for a 250-coin pack, which the unpaid
		// billing cancels.
		Assert.Contains("SoomlaMessage: OnMarketPurchaseCancelled250_coins", log.ToString());
		Assert.Equal("false", PlayerPrefs.GetString("unlockCaptain"));
		PlayerPrefs.SetInt("totalCoins", 60);
		// Prefs changed outside the screen reach the label within a second.
		game.Wait(1f);
		Assert.Equal("60", Manager.totalCoinsCount.text);
	}

	[Theory]
	[InlineData(1, 250, 249, false)]
	[InlineData(1, 250, 250, true)]
	[InlineData(6, 1500, 1499, false)]
	[InlineData(6, 1500, 1500, true)]
	public void UnlockNeedsAtLeastThePrice(int hero, int price, int coins, bool unlocked)
	{
		PlayerPrefs.SetInt("totalCoins", coins);
		for (int i = 0; i < hero; i++)
			game.Tap("OnButtonNextClick");
		game.Tap("OnUnlockButtonClick");
		Assert.Equal(unlocked, PlayerPrefs.GetString("unlock" + price + "Player", "false") == "true");
		Assert.Equal(unlocked ? 0 : coins, PlayerPrefs.GetInt("totalCoins"));
		// Every shortfall asks for the same 250-coin pack, whatever the price.
		Assert.Equal(!unlocked, log.ToString().Contains("OnMarketPurchaseCancelled250_coins"));
	}

	[Fact]
	public void SelectLoadsAnUnlockedHeroesSceneOnly()
	{
		game.Tap("OnButtonNextClick");
		// Selecting the still-locked Pinky leaves the selection scene loaded.
		game.Tap("onSelectCharacter");
		Assert.Equal("characterSelection", Application.loadedLevelName);
		PlayerPrefs.SetInt("totalCoins", 250);
		game.Tap("OnUnlockButtonClick");
		game.Tap("onSelectCharacter");
		// The loaded scene is named after the hero, and the choice is stored for later.
		Assert.Equal("Pinky", Application.loadedLevelName);
		Assert.Equal("Pinky", PlayerPrefs.GetString("CharacterSelected"));
	}

	[Fact]
	public void PreviousWrapsToTheLastHeroWithItsStatus()
	{
		// The flag key differs from the shown name "Snow Man".
		PlayerPrefs.SetString("unlockSnowman", "true");
		game.Tap("onButtonPreviousClick");
		Shown("Snow Man", true);
	}

	[Fact]
	public void BuyAsksTheStoreForCoinsAndRefreshesTheLabel()
	{
		game.Tap("onButtonBuyClick");
		Assert.Contains("SoomlaMessage: OnMarketPurchaseCancelled250_coins", log.ToString());
		PlayerPrefs.SetInt("totalCoins", 99);
		game.Wait(1f);
		Assert.Equal("99", Manager.totalCoinsCount.text);
	}
}
