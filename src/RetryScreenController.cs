/*
 * Runs the retry screen. Start logs the screen view, fills the score and coin labels from saved
 * preferences, finds the IAP and ad objects by tag and schedules ShowAd a second later. The button
 * handlers log to analytics, then reload play, share the score through Facebook or Twitter, or ask
 * the IAP object to buy ad removal. RequestBanner builds a banner whose events only print.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using System;


public class RetryScreenController : MonoBehaviour {

	public UILabel highScoreValue;
	public UILabel currentScoreValue;
	public UILabel coinsValue;
	public UILabel totalCoins;

	private BannerView bannerView;
	public InterstitialAd interstitial;
	public GoogleAnalyticsV3 googleAnalytics;
	public GameObject iAPPGO;
	public GameObject removeAdsButton;
	GameObject adMobGO;
	string selectedCharacter;

	// Use this for initialization
	void Start () {

		iAPPGO = GameObject.FindGameObjectWithTag("IAP");

		adMobGO = GameObject.FindGameObjectWithTag("Admob");

		googleAnalytics.LogScreen(new AppViewHitBuilder()
		                          .SetScreenName("OnRetryScene"));

	
		// Keys map as written: this label shows myScore and the high-score label shows
		// CurrentScore; an unset key shows 0.
		currentScoreValue.text = PlayerPrefs.GetInt("myScore").ToString();

		highScoreValue.text = PlayerPrefs.GetInt("CurrentScore").ToString();

		coinsValue.text = PlayerPrefs.GetInt("currentCoins").ToString();
		totalCoins.text = PlayerPrefs.GetInt("totalCoins").ToString();

		Debug.Log(PlayerPrefs.GetInt("counter").ToString());

		// Delayed one second via Invoke; ShowAd relies on adMobGO, which is found above.
		Invoke ("ShowAd", 1.0f);

		selectedCharacter = PlayerPrefs.GetString("CharacterSelected");
	}


	void ShowAd(){

		// Both checks read the same key: nonzero shows an ad through AdMobScript, and zero hides
		// the remove-ads button. An unset key reads 0.
		if(PlayerPrefs.GetInt("ads") != 0)
		{
			adMobGO.GetComponent<AdMobScript>().ShowAd();
		}

		if(PlayerPrefs.GetInt("ads") == 0)
		{
			removeAdsButton.SetActive(false);
		}
	
	}
		

	/// <summary>
	/// Places a smart banner at the top, routes each of its events to the print-only handlers below
	/// and loads it with the request from createAdRequest.
	/// </summary>
	private void RequestBanner()
	{
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/NNNNNNNNNN";
		
		// Create a smart banner at the top of the screen.
		bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);
		
		// Register for ad events.
		bannerView.AdLoaded += HandleAdLoaded;
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		bannerView.AdOpened += HandleAdOpened;
		bannerView.AdClosing += HandleAdClosing;
		bannerView.AdClosed += HandleAdClosed;
		bannerView.AdLeftApplication += HandleAdLeftApplication;
		
		// Load a banner ad.
		bannerView.LoadAd(createAdRequest());
	}


	private void ShowBanner()
	{
		Debug.Log("Banner Ad Displayed Successfully");

	}
		
	// Returns an ad request with custom ad targeting.
	private AdRequest createAdRequest()
	{
		// Adds the simulator and one device as test devices, plus fixed targeting: a keyword, a
		// gender, a birthday, the child-directed flag set off and a background color extra.
		return new AdRequest.Builder()
			.AddTestDevice(AdRequest.TestDeviceSimulator)
				.AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
				.AddKeyword("game")
				.SetGender(Gender.Male)
				.SetBirthday(new DateTime(1985, 1, 1))
				.TagForChildDirectedTreatment(false)
				.AddExtra("color_bg", "9B30FF")
				.Build();
	}
		
	// Update is called once per frame
	void Update () {

	}

	public void onPlayAgainClicked()
	{

		googleAnalytics.LogScreen(new AppViewHitBuilder()
		                          .SetScreenName("OnRetryButtonClicked"));

		// The static coin counter is cleared before loading; the next scene is named by the saved
		// character selection read in Start.
		CoinGenerator.coinsCollected = 0;
		Application.LoadLevel(selectedCharacter);
	}
		
	public void gotoMainMenu()
	{
		Application.LoadLevel("MainMenuScene");
	}

	public void onBtnFacebookClick(){

		googleAnalytics.LogScreen(new AppViewHitBuilder()
		                          .SetScreenName("OnFacebookButtonClick"));

		// Without a valid session the tap only starts login; sharing needs a later tap.
		if (!FacebookAndroid.isSessionValid()) {

			FacebookAndroid.loginWithReadPermissions(new string[] {"basic_info"});
		} else {
			
			var data = new Dictionary<string, object>();

		data.Add("name",   "I just scored "+ PlayerPrefs.GetInt("myScore")+" in Humans Vs Robots. Try beating my score!");
		data.Add ("picture", "https://media.sample-games.example/share/banner.png");
		data.Add ("caption", "A Game by Sample Games");
		data.Add ("description", "Whats Yours!!!");
		data.Add ("link", "https://store.sample-games.example/developer?id=Sample%20Games&hl=en");

			FacebookAndroid.showFacebookShareDialog(data);
		}
		
		Debug.Log ("On Button Facebook Click ");

	}

	public void onBtnTwitterClick(){

		googleAnalytics.LogScreen(new AppViewHitBuilder()
		                          .SetScreenName("OnTwitterButtonClick"));

		Debug.Log("Twitter Button Clicked");
		// As with Facebook, posting happens only on a tap after login.
		if(!TwitterAndroid.isLoggedIn()){
			
			TwitterAndroid.showLoginDialog();
		}else {
			string message = "I just scored " + PlayerPrefs.GetInt("myScore") + " in Humans Vs Robots by @SampleGamesHQ. Try beating my score!";

			TwitterAndroid.postStatusUpdate(message);
		}
		
		Debug.Log("Twitter Button Clicked");
	}

	public void onRemoveAdButton()
	{
		// Invokes buyNoAds by name on the IAP-tagged object; with default options, SendMessage
		// logs an error if nothing there implements it.
		iAPPGO.SendMessage("buyNoAds");
	}

	#region Banner callback handlers
	
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLoaded event received.");
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
		                    + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdOpened event received");
	}
	
	void HandleAdClosing(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		MonoBehaviour.print("HandleAdLeftApplication event received");
	}
	
	#endregion
}
