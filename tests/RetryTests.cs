/*
 * Plays runs to their end and checks the Retry screen: the score, best score and coin labels
 * filled from saved keys, when an interstitial ad appears and from which network, the remove-ads
 * purchase, play again and main menu, social sharing, and the game-over screen drawn through
 * OnGUI. Fall is the shared way to end a run with one coin collected.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RetryTests : GameTest
{
	RetryScreenController Retry { get { return game.Get<RetryScreenController>(); } }

	/// <summary>A run that ends by falling, after one coin.</summary>
	void Fall()
	{
		StartRun();
		game.Touch("Coin");
		game.Touch("Destroyer");
	}

	[Fact]
	public void RetryShowsTheSavedKeysThenAnAdAfterASecond()
	{
		// Higher than this short run can reach, so the best shown stays 5000.
		PlayerPrefs.SetInt("CurrentScore", 5000);
		Fall();
		int score = PlayerPrefs.GetInt("myScore");
		Assert.Equal("[Retry] | ScoreValue: " + score + " | BestScoreValue: 5000 | CoinsValue: 1 | TotalCoinsValue: 1", game.Labels());
		Assert.DoesNotContain("interstitial shown", log.ToString());
		// No ad right after the run ends; the interstitial is logged only once a second has
		// passed.
		game.Wait(1f);
		Assert.Contains("Chartboost: interstitial shown at Default", log.ToString());
		Assert.True(Retry.removeAdsButton.activeSelf);

		game.Tap("onRemoveAdButton");
		Assert.Contains("SoomlaMessage: OnMarketPurchaseCancelledno_ads", log.ToString());
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));
	}

	[Fact]
	public void WithoutAdsRetryHidesRemoveAdsAndShowsNone()
	{
		PlayerPrefs.SetInt("ads", 0);
		Fall();
		game.Wait(1f);
		Assert.False(Retry.removeAdsButton.activeSelf);
		Assert.DoesNotContain("shown", log.ToString());
	}

	[Fact]
	public void AdsComeFromTheFirstNetworkThatHasOneReady()
	{
		StartRun();
		// Four runs in a row; each " shown" line is cut at its first colon to get the network's
		// name, expected in the order Chartboost, AdMob, Unity Ads, Chartboost.
		for (int run = 0; run < 4; run++)
		{
			game.Touch("Destroyer");
			game.Wait(1f);
			game.Tap("onPlayAgainClicked");
			game.Step();
		}
		Assert.Equal(new[] { "Chartboost", "AdMob", "Unity Ads", "Chartboost" },
			log.ToString().Split('\n').Where(line => line.Contains(" shown")).Select(line => line.Split(':')[0]));
	}

	[Fact]
	public void PlayAgainReloadsTheHeroWithCoinsResetAndMainMenuGoesHome()
	{
		Fall();
		// Set to a nonzero value so that its reset to 0 by play again can be seen.
		CoinGenerator.coinsCollected = 7;
		game.Tap("onPlayAgainClicked");
		Assert.Equal("Rumbo", Application.loadedLevelName);
		Assert.Equal(0, CoinGenerator.coinsCollected);
		game.Touch("Destroyer");
		game.Tap("gotoMainMenu");
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}

	[Fact]
	public void FacebookAndTwitterLogInFirstThenPostTheScore()
	{
		Fall();
		string posted = "I just scored " + PlayerPrefs.GetInt("myScore");
		// The first tap on each button only logs in and posts nothing; the second posts the score
		// text.
		game.Tap("onBtnFacebookClick");
		game.Tap("onBtnTwitterClick");
		Assert.Contains("Facebook: logged in", log.ToString());
		Assert.Contains("Twitter: logged in", log.ToString());
		Assert.DoesNotContain(posted, log.ToString());
		game.Tap("onBtnFacebookClick");
		game.Tap("onBtnTwitterClick");
		Assert.Contains("Facebook: shared name=" + posted, log.ToString());
		Assert.Contains("Twitter: posted " + posted, log.ToString());
	}

	[Fact]
	public void GameOverShowsTheRunsScoreWithItsButtonBelowIt()
	{
		StartRun();
		game.Wait(0.5f);
		HUDScript hud = game.Get<HUDScript>();
		game.Touch("Destroyer");
		// Added after the run ended, so its OnGUI pass shows the score that the HUD held.
		new GameObject("GameOver").AddComponent<GameOverScript>();
		game.Step();
		Assert.Contains("Score :" + hud.counter, PlayerLoop.guiTextsDrawn);
		// Screen.width is 800 here, so clicks land at x 400; y 315 falls inside the button that
		// loads Retry and y 355 inside the one below it that goes home.
		game.Click(Screen.width / 2f, 315f);
		Assert.Equal("Retry", Application.loadedLevelName);
		game.Click(Screen.width / 2f, 355f);
		Assert.Equal("MainMenuScene", Application.loadedLevelName);
	}
}
