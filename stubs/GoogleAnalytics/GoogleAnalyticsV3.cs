// Analytics stand-in for the Google Analytics plug-in, not its code: nothing is sent; each screen is
// logged.
using UnityEngine;

public class GoogleAnalyticsV3 : MonoBehaviour
{
	public void LogScreen(AppViewHitBuilder builder)
	{
		Debug.Log("Analytics: screen " + builder.screenName);
	}
}

public class AppViewHitBuilder
{
	internal string screenName;

	public AppViewHitBuilder SetScreenName(string screenName)
	{
		this.screenName = screenName;
		return this;
	}
}
