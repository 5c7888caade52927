/*
 * Main menu scene controller. Awake caps the frame rate at 60. Start seeds default PlayerPrefs for
 * coins, character unlocks, ads and audio, then sets the labels, the sound and music sprites, the
 * music volume and the remove-ads button from them. Button handlers log analytics screens, swap
 * between the main and settings panels, toggle the saved sound and music settings, ask the "IAP"
 * tagged object to buy ad removal, and page through the tutorial sprites with wraparound.
 */
using UnityEngine;


public class MainMenuSceneController : MonoBehaviour 
{
	public static bool isSoundPlaying = true;
	public static bool isMusicPlaying = true;

	public UILabel coinsValue;
	public UILabel highScoreValue;
	public GameObject settingsPanel;
	public GameObject mainScreenPanel;
	
	private int highScore;
	private int currentScore;
	private int totalCoins = 0;

	public UISprite soundImage;
	public UISprite musicImage;
	public GoogleAnalyticsV3 googleAnalytics;
	public AudioSource gameLaunchAudio;
	public GameObject inAppGO;
	public GameObject tutorialPanel;
	public GameObject [] tutorialSprites;
	
	public GameObject removeAdsButton;

	private int tutorialSpriteCounter;
	void Start () 
	{
		// Looked up by tag when the scene starts; onSettingsRemoveAdsClick later sends it buyNoAds
		// through SendMessage.
		inAppGO = GameObject.FindGameObjectWithTag("IAP"); 
		if (!PlayerPrefs.HasKey ("totalCoins")) PlayerPrefs.SetInt ("totalCoins", 0);
		// Unlock flags are stored as the string "false", not as integers.
		if (!PlayerPrefs.HasKey ("unlockPinky")) PlayerPrefs.SetString ("unlockPinky", "false");
		if (!PlayerPrefs.HasKey ("unlockCaptain")) PlayerPrefs.SetString ("unlockCaptain", "false");
		if (!PlayerPrefs.HasKey ("unlockClive")) PlayerPrefs.SetString ("unlockClive", "false");
		if (!PlayerPrefs.HasKey ("unlockNinja")) PlayerPrefs.SetString ("unlockNinja", "false");
		if (!PlayerPrefs.HasKey ("unlockPirate")) PlayerPrefs.SetString ("unlockPirate", "false");
		if (!PlayerPrefs.HasKey ("unlockSnowman")) PlayerPrefs.SetString ("unlockSnowman", "false");
		// "ads" defaults to 1. IAPManager saves 0 once the no-ads item has a balance, and the
		// check at the end of Start then hides the remove-ads button.
		if (!PlayerPrefs.HasKey("ads")) PlayerPrefs.SetInt("ads",1);
		if (!PlayerPrefs.HasKey("setMusic")) PlayerPrefs.SetInt("setMusic",1);
		if (!PlayerPrefs.HasKey("setSound")) PlayerPrefs.SetInt("setSound",1);
		
		coinsValue.text = PlayerPrefs.GetInt("totalCoins").ToString();
		
		// highScore is still 0 here, so the label ends up showing the stored "CurrentScore" when
		// it is positive, and 0 otherwise.
		highScoreValue.text = highScore.ToString ();
		
		if (PlayerPrefs.GetInt ("CurrentScore") > highScore) 
		{
			highScore = PlayerPrefs.GetInt("CurrentScore");
			highScoreValue.text = highScore.ToString();
		}
		// A stored value other than 0 or 1 leaves the sprite and the volume as they were set in
		// the scene.
		if (PlayerPrefs.GetInt("setMusic") == 0)
		{
			musicImage.spriteName = "Settings off_btn";
			gameObject.audio.volume = 0.0f;
		}
		else if (PlayerPrefs.GetInt("setMusic") == 1)
		{
			musicImage.spriteName = "Settings on_btn";
			gameObject.audio.volume = 1.0f;
			
		}
		if (PlayerPrefs.GetInt("setSound") == 0)
		{
			soundImage.spriteName = "Settings off_btn";
		}
		else if (PlayerPrefs.GetInt("setSound") == 1)
		{
			soundImage.spriteName = "Settings on_btn";
		}

		if (PlayerPrefs.GetInt("ads") == 0)
		{
			removeAdsButton.SetActive (false);
			}
	}
	
	void Awake()
	{
		Application.targetFrameRate = 60;
		FacebookAndroid.init (true);
		TwitterAndroid.init ("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET");
	}

	void Update () 
	{
	}

	public void onTapToPlayClick()
	{
		googleAnalytics.LogScreen( new AppViewHitBuilder().SetScreenName("OnTapToPlay"));
		Debug.Log ("on Tap to Play Click ");
		Application.LoadLevel ("characterSelection");
	}

	public void onSettingsButtonClick()
	{
		googleAnalytics.LogScreen( new AppViewHitBuilder().SetScreenName("OnSettingsButtonClick"));
		Debug.Log ("on Settings BUtton Click ");
		mainScreenPanel.SetActive (false);
		settingsPanel.SetActive(true);
	}

	public void OnSettingsCloseButtonClick()
	{
		Debug.Log ("On settings close button");
		settingsPanel.SetActive(false);
		mainScreenPanel.SetActive (true);
	}

	public void OnSoundOptionClick()
	{
		// The default of 0 makes a missing key read as off, so the click turns sound on.
		if (PlayerPrefs.GetInt("setSound",0) == 1)
		{
			soundImage.spriteName = "Settings off_btn";
			PlayerPrefs.SetInt("setSound",0);
			
		}
		else 
		{
			soundImage.spriteName = "Settings on_btn";
			
			PlayerPrefs.SetInt("setSound",1);
		}
	}

	public void onSettingsMusicClick()
	{
		if (PlayerPrefs.GetInt("setMusic",0) == 1)
		{
			musicImage.spriteName = "Settings off_btn";
			PlayerPrefs.SetInt("setMusic",0);
			// Turning music on sets the volume to 0.8, while Start uses 1.0 for a saved 1, so the
			// level differs until the next scene start.
			gameObject.audio.volume = 0.0f;
		}
		else 
		{
			musicImage.spriteName = "Settings on_btn";
			
			PlayerPrefs.SetInt("setMusic",1);

			gameObject.audio.volume = 0.8f;
		}
	}

	public void onSettingsRemoveAdsClick()
	{
		inAppGO.SendMessage("buyNoAds");


		}
	
	public void onSettingsTutorialBtnClick()
	{
		// Always reopens at the first page. Indexes 0 to 2 are set directly, so the array needs at
		// least three entries.
		tutorialPanel.SetActive (true);
		
		tutorialSpriteCounter = 0;
		tutorialSprites[0].SetActive (true);
		tutorialSprites[1].SetActive (false);
		tutorialSprites[2].SetActive (false);

	}

	
	public void onTutorialPaneCloseBtnClick()
	{
		tutorialPanel.SetActive (false);
		
	}

	public void nextTutorialBtnClick()
	{
		// Wraps forward: with three sprites and the counter at 2, page 2 is hidden, the counter
		// returns to 0 and page 0 is shown.
		if (tutorialSpriteCounter < tutorialSprites.Length - 1)
		{
			tutorialSprites [tutorialSpriteCounter].SetActive (false);
			tutorialSpriteCounter ++;
			tutorialSprites [tutorialSpriteCounter].SetActive (true);
		} 
		else 
		{
			tutorialSprites [tutorialSpriteCounter].SetActive (false);
			tutorialSpriteCounter =0;
			tutorialSprites [tutorialSpriteCounter].SetActive (true);
		}
	}

	public void previousTutorialBtnClick()
	{
		// Wraps backward: from page 0 with three sprites, the counter becomes 2 and the last page
		// is shown.
		if (tutorialSpriteCounter >0)
		{
			tutorialSprites [tutorialSpriteCounter].SetActive (false);
			tutorialSpriteCounter --;
			tutorialSprites [tutorialSpriteCounter].SetActive (true);
		}
		else 
		{
			tutorialSprites [tutorialSpriteCounter].SetActive (false);
			tutorialSpriteCounter = tutorialSprites.Length -1;
			tutorialSprites [tutorialSpriteCounter].SetActive (true);
		}
	}
}
