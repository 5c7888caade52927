/*
 * Drives a main menu. Start shows the stored coin count and a high score. Buttons open or close
 * the settings and tutorial panels or load the character selection scene. The sound and music
 * toggles flip static flags, swap the button's pressed sprite and save 0 or 1 under "setSound" and
 * "setMusic".
 */
using UnityEngine;

/// <summary>
/// These static sound and music flags are separate from those in MainMenuSceneController. Both
/// toggles are written to PlayerPrefs.
/// </summary>
public class MainMenuController : MonoBehaviour 
{
	public static bool isSoundPlaying = true;
	public static bool isMusicPlaying = true;

	public GameObject tapToPlayButton;
	public GameObject mainMenuPanel;
	public GameObject settingsPanel;
	public GameObject soundButton;
	public GameObject musicButton;
	public GameObject tutorialSprite;

	public UILabel coinsValue;
	public UILabel highScoreValue;
	
	/// <summary>
	/// Starts at 0 and is raised only in Start, from "CurrentScore", so it holds no score of its
	/// own from earlier sessions.
	/// </summary>
	private int highScore;
	private int currentScore;
	private int totalCoins = 0;

	void Awake()
	{
		FacebookAndroid.init (true);
		TwitterAndroid.init ("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET");
	}

	void Start () 
	{
	    // Seeds the key so that a first launch shows 0 coins instead of reading a missing value.
	    if (!PlayerPrefs.HasKey ("totalCoins")) PlayerPrefs.SetInt ("totalCoins", 0);
		coinsValue.text = PlayerPrefs.GetInt("totalCoins").ToString();

		highScoreValue.text = highScore.ToString ();
		// Because highScore is still 0, any positive stored current score replaces the label. For
		// example, "CurrentScore" 120 shows "120", while 0 or a missing key leaves "0".
		if (PlayerPrefs.GetInt ("CurrentScore") > highScore) 
		{
			highScore = PlayerPrefs.GetInt("CurrentScore");
			highScoreValue.text = highScore.ToString();
		}
	}
	
	void Update () 
	{
	}


	public void onTapToPlayButtonClick()
	{

		Application.LoadLevel ("characterSelection");
	}

	public void onSettingsButtonClick()
	{
		Debug.Log ("Settings Clicked");
		settingsPanel.SetActive (true);
		
	}

	public void onSettingsCloseButtonClick()
	{
		Debug.Log ("Close Settings Panel");
		settingsPanel.SetActive (false);
	}

	public void onSettingsSoundClick()
	{
		// The static flag, not the saved "setSound" value, decides which way the toggle goes. The
		// flag starts as true whatever was saved.
		if (isSoundPlaying)
		{ 
			Debug.Log("Sound Off");
			soundButton.GetComponent<UIButton>().pressedSprite = "Window";
			PlayerPrefs.SetInt("setSound",0);
			isSoundPlaying =false;
		
		}
		else
		{
			Debug.Log("Sound On");
			soundButton.GetComponent<UIButton>().pressedSprite = "Dark";
			PlayerPrefs.SetInt("setSound",1);
			isSoundPlaying =true;
	
		}
	}

	public void onSettingsMusicClick()
	{
		// Works like the sound toggle, driven by the static music flag rather than the saved
		// "setMusic" value.
		if (isMusicPlaying) 
		{
			Debug.Log ("Music Off");
			musicButton.GetComponent<UIButton>().pressedSprite = "Window";
			PlayerPrefs.SetInt("setMusic",0);
			isMusicPlaying =false;

		} 
		else 
		{
			Debug.Log ("Music On");
			musicButton.GetComponent<UIButton>().pressedSprite = "Dark";
			PlayerPrefs.SetInt("setMusic",1);
			isMusicPlaying =true;
		}
	}

	public void onSettingsTutorialClick()
	{
		Debug.Log ("Tutorial Clicked");
		tutorialSprite.SetActive (true);
	}

	public void onTutorialCloseButtonClick()
	{
		tutorialSprite.SetActive (false);
	}

	public void onSettingsInAppClick()
	{
		Debug.Log ("IN App Clicked");
	}

	public void onSettingsStatsClick()
	{
		Debug.Log ("Stats Clicked");
	}


}
