/*
 * Checks the main menu as a player meets it: the settings a first launch writes into PlayerPrefs,
 * what the menu shows from saved keys, the settings and tutorial panels, and the move to character
 * selection. A second, bare menu controller is also built by hand and driven the same way. Each
 * test starts from the game the base class launches, acts through taps named after menu handlers,
 * and reads the outcome from PlayerPrefs, the controller's fields, the captured log and
 * Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Fetched through game.Get on every access rather than cached, so each assertion reads the
	/// controller present at that moment.
	/// </summary>
	MainMenuSceneController Menu { get { return game.Get<MainMenuSceneController>(); } }

	[Fact]
	public void FirstRunSeedsTheSettingsDefaults()
	{
		// The default of -1 tells an unwritten key from a stored 0, so this passes only if the
		// first launch really wrote totalCoins.
		Assert.Equal(0, PlayerPrefs.GetInt("totalCoins", -1));
		foreach (string hero in new[] { "Pinky", "Captain", "Clive", "Ninja", "Pirate", "Snowman" })
			Assert.Equal("false", PlayerPrefs.GetString("unlock" + hero));
		Assert.Equal(1, PlayerPrefs.GetInt("ads"));
		Assert.Equal(1, PlayerPrefs.GetInt("setMusic"));
		Assert.Equal(1, PlayerPrefs.GetInt("setSound"));
		Assert.Equal("Settings on_btn", Menu.musicImage.spriteName);
		// Music is on at launch with full volume, while turning it back on in the settings test
		// gives 0.8, so the two paths set different levels.
		Assert.Equal(1f, Menu.audio.volume);
		Assert.True(Menu.removeAdsButton.activeSelf);
	}

	[Fact]
	public void MenuStartShowsSavedCoinsBestScoreAndSettings()
	{
		PlayerPrefs.SetInt("totalCoins", 70);
		PlayerPrefs.SetInt("CurrentScore", 300);
		PlayerPrefs.SetInt("setMusic", 0);
		PlayerPrefs.SetInt("setSound", 0);
		PlayerPrefs.SetInt("ads", 0);
		// The keys are written before this relaunch with newDevice false, so the menu starts from
		// them instead of from first-run defaults.
		Launch(newDevice: false);
		Assert.Equal("[MainMenuScene] | CoinsValue: 70 | HighScoreValue: 300", game.Labels());
		Assert.Equal("Settings off_btn", Menu.musicImage.spriteName);
		Assert.Equal("Settings off_btn", Menu.soundImage.spriteName);
		Assert.Equal(0f, Menu.audio.volume);
		Assert.False(Menu.removeAdsButton.activeSelf);
	}

	[Fact]
	public void SettingsOpenToggleSoundAndMusicAndClose()
	{
		game.Tap("onSettingsButtonClick");
		Assert.True(Menu.settingsPanel.activeSelf);
		Assert.False(Menu.mainScreenPanel.activeSelf);
		// Each tap flips the key between 0 and 1, so the second tap below brings sound back to 1.
		game.Tap("OnSoundOptionClick");
		Assert.Equal(0, PlayerPrefs.GetInt("setSound"));
		Assert.Equal("Settings off_btn", Menu.soundImage.spriteName);
		game.Tap("OnSoundOptionClick");
		Assert.Equal(1, PlayerPrefs.GetInt("setSound"));
		game.Tap("onSettingsMusicClick");
		Assert.Equal(0, PlayerPrefs.GetInt("setMusic"));
		// Music off silences the menu's audio; switching it on again gives 0.8, not the 1 seen at
		// launch.
		Assert.Equal(0f, Menu.audio.volume);
		game.Tap("onSettingsMusicClick");
		Assert.Equal(1, PlayerPrefs.GetInt("setMusic"));
		Assert.Equal(0.8f, Menu.audio.volume);
		Assert.Equal("Settings on_btn", Menu.musicImage.spriteName);
		game.Tap("OnSettingsCloseButtonClick");
		Assert.False(Menu.settingsPanel.activeSelf);
		Assert.True(Menu.mainScreenPanel.activeSelf);
	}

	/// <summary>
	/// Index of the first active tutorial page, or -1 when none is; this alone would not catch two
	/// active pages, hence the Assert.Single checks below.
	/// </summary>
	int Page()
	{
		return System.Array.FindIndex(Menu.tutorialSprites, page => page.activeSelf);
	}

	[Fact]
	public void TutorialPagesForwardAndBackThenClose()
	{
		game.Tap("onSettingsTutorialBtnClick");
		Assert.True(Menu.tutorialPanel.activeSelf);
		Assert.Equal(0, Page());
		game.Tap("nextTutorialBtnClick");
		Assert.Equal(1, Page());
		game.Tap("previousTutorialBtnClick");
		Assert.Equal(0, Page());
		game.Tap("onTutorialPaneCloseBtnClick");
		Assert.False(Menu.tutorialPanel.activeSelf);
	}

	[Fact]
	public void TutorialWrapsAtBothEndsAndReopensOnTheFirstPage()
	{
		game.Tap("onSettingsTutorialBtnClick");
		// Going back from page 0 wraps to page 2, the last of three, and next from there wraps to
		// page 0.
		game.Tap("previousTutorialBtnClick");
		Assert.Equal(2, Page());
		game.Tap("nextTutorialBtnClick");
		Assert.Equal(0, Page());
		Assert.Single(Menu.tutorialSprites, page => page.activeSelf);
		game.Tap("nextTutorialBtnClick");
		// Reopening after moving to page 1 starts again at page 0, with only that page active.
		game.Tap("onSettingsTutorialBtnClick");
		Assert.Equal(0, Page());
		Assert.Single(Menu.tutorialSprites, page => page.activeSelf);
	}

	[Fact]
	public void TapToPlayLoadsCharacterSelection()
	{
		game.Tap("onTapToPlayClick");
		Assert.Equal("characterSelection", Application.loadedLevelName);
		// Debug.Log writes to the console, which the base class redirects into log, so analytics
		// lines can be searched there.
		Assert.Contains("Analytics: screen OnTapToPlay", log.ToString());
	}

	[Fact]
	public void TheOtherMenuShowsLabelsTogglesSettingsAndPlays()
	{
		PlayerPrefs.SetInt("totalCoins", 12);
		PlayerPrefs.SetInt("CurrentScore", 34);
		// The controller's fields are filled before game.Step, since the player loop calls Awake
		// and Start of a new script only in the next frame it runs.
		var menu = new GameObject("OtherMenu").AddComponent<MainMenuController>();
		menu.coinsValue = new GameObject("OtherCoins").AddComponent<UILabel>();
		menu.highScoreValue = new GameObject("OtherBest").AddComponent<UILabel>();
		menu.settingsPanel = new GameObject("OtherSettings");
		menu.tutorialSprite = new GameObject("OtherTutorial");
		menu.soundButton = new GameObject("OtherSound");
		menu.soundButton.AddComponent<UIButton>();
		menu.musicButton = new GameObject("OtherMusic");
		menu.musicButton.AddComponent<UIButton>();
		game.Step();
		Assert.Equal("12", menu.coinsValue.text);
		Assert.Equal("34", menu.highScoreValue.text);

		// Hidden first so that opening the settings visibly changes it.
		menu.settingsPanel.SetActive(false);
		game.Tap("onSettingsButtonClick");
		Assert.True(menu.settingsPanel.activeSelf);
		game.Tap("onSettingsCloseButtonClick");
		Assert.False(menu.settingsPanel.activeSelf);
		game.Tap("onSettingsSoundClick");
		Assert.Equal(0, PlayerPrefs.GetInt("setSound"));
		// The pressed sprite reads "Window" after a setting is turned off and "Dark" after it is
		// turned on again.
		Assert.Equal("Window", menu.soundButton.GetComponent<UIButton>().pressedSprite);
		game.Tap("onSettingsMusicClick");
		Assert.Equal("Window", menu.musicButton.GetComponent<UIButton>().pressedSprite);
		Assert.Equal(0, PlayerPrefs.GetInt("setMusic"));
		game.Tap("onSettingsMusicClick");
		Assert.Equal("Dark", menu.musicButton.GetComponent<UIButton>().pressedSprite);
		Assert.Equal(1, PlayerPrefs.GetInt("setMusic"));
		game.Tap("onTutorialCloseButtonClick");
		Assert.False(menu.tutorialSprite.activeSelf);
		game.Tap("onSettingsTutorialClick");
		Assert.True(menu.tutorialSprite.activeSelf);
		game.Tap("onTapToPlayButtonClick");
		Assert.Equal("characterSelection", Application.loadedLevelName);
	}
}
