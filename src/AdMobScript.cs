using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;


/// <summary>
/// Single ad helper kept across scene loads; ShowAd shows at most one ad, from the first network
/// that has one ready.
/// </summary>
public class AdMobScript : MonoBehaviour {

	public InterstitialAd interstitial;

	public static AdMobScript instance = null;
	
	void Awake() {
		
		// The first instance survives scene loads; a later one removes only this component, not
		// its GameObject.
		if (instance == null)
		{
			
			instance = this;
			DontDestroyOnLoad(gameObject);
			
		}
		
		else
			Destroy(this);
		
	}
	void Start () {
		string adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		// Both interstitials start loading here so ShowAd can find one ready later.
		interstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd (request);
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Order is Chartboost, then AdMob, then Unity Ads video; if none is ready, the call does
	/// nothing.
	/// </summary>
	public void ShowAd(){

		if (Chartboost.hasInterstitial(CBLocation.Default)) {
						Chartboost.showInterstitial (CBLocation.Default);
		}else if (interstitial.IsLoaded ()) {
			Debug.Log ("Displaying Ad");
			interstitial.Show();

		} else if (UnityAdsHelper.IsReady()) {
						string unityUnlockRewardId = null;
						UnityAdsHelper.ShowAd (unityUnlockRewardId);
						Debug.Log ("Showing Unity Video");
						// Asks Chartboost for another interstitial so a later call can take the
						// first branch.
						Chartboost.cacheInterstitial(CBLocation.Default);
		} 
	}

	//---------------------------------------
	// OnEnable / OnDisable
	//---------------------------------------
	
	void OnEnable() {
		// Chartboost events are static, so each handler added here is removed in OnDisable to keep
		// them from calling a disabled or destroyed component.
		Chartboost.didFailToLoadInterstitial += didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial += didDismissInterstitial;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
		Chartboost.didCacheInterstitial += didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial += shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial += didDisplayInterstitial;
	}
	
	void OnDisable() {
		Chartboost.didFailToLoadInterstitial -= didFailToLoadInterstitial;
		Chartboost.didDismissInterstitial -= didDismissInterstitial;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
		Chartboost.didCacheInterstitial -= didCacheInterstitial;
		Chartboost.shouldDisplayInterstitial -= shouldDisplayInterstitial;
		Chartboost.didDisplayInterstitial -= didDisplayInterstitial;
	}
	
	
	//---------------------------------------
	// INTERSTITIAL DELEGATE METHODS
	//---------------------------------------
	
	/// Called when an interstitial has failed to come back from the server.
	void didFailToLoadInterstitial(CBLocation location, CBImpressionError error) {
		Debug.Log(string.Format("CHARTBOOST: didFailToLoadInterstitial: {0} at location {1}", error, location));
	}
	
	/// Called when the user dismisses the interstitial
	void didDismissInterstitial(CBLocation location) {
		Debug.Log("CHARTBOOST: didDismissInterstitial: " + location);
	}
	
	/// Called when the interstitial has been removed from the screen.
	void didCloseInterstitial(CBLocation location) {
		Debug.Log("CHARTBOOST: didCloseInterstitial: " + location);
	}
	
	/// Called when the interstitial has been click on by the user.
	void didClickInterstitial(CBLocation location) {
		Debug.Log("CHARTBOOST: didClickInterstitial: " + location);
	}
	
	/// Called when an interstitial has returned and can be displayed.
	void didCacheInterstitial(CBLocation location) {
		Debug.Log("CHARTBOOST: didCacheInterstitial: " + location);
	}
	
	/// Called before an interstitial will be displayed on the screen.
	/// Always allows the interstitial to show.
	bool shouldDisplayInterstitial(CBLocation location) {
		Debug.Log("CHARTBOOST: shouldDisplayInterstitial: " + location);
		return true;
	}
	
	/// Called after an interstitial has been displayed on the screen.
	void didDisplayInterstitial(CBLocation location) {
		Debug.Log("CHARTBOOST: didDisplayInterstitial: " + location);
	}
	
	
}
