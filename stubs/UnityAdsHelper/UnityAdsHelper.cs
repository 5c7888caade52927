// Ad stand-in for the Unity Ads helper script, not its code: no ad network is reached. A video is
// always ready, and showing one only logs it.
using UnityEngine;

public static class UnityAdsHelper
{
	public static bool IsReady()
	{
		return true;
	}

	public static void ShowAd(string zone)
	{
		Debug.Log("Unity Ads: video shown in zone " + (zone ?? "default"));
	}
}
