// Ad stand-in for the Chartboost plug-in, not its code: no ad network is reached. An interstitial is
// cached as soon as it is asked for and shown at once, with the plug-in's events.
using System;
using System.Collections.Generic;
using UnityEngine;

#pragma warning disable CS0067 // events the plug-in raises on clicks, which never happen here

namespace ChartboostSDK
{
	public enum CBImpressionError
	{
		NoAdFound
	}

	public sealed class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation("Default");

		readonly string name;

		CBLocation(string name)
		{
			this.name = name;
		}

		public override string ToString() { return name; }
	}

	public static class Chartboost
	{
		static HashSet<CBLocation> cached = new HashSet<CBLocation>();

		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial, didCacheInterstitial, didDisplayInterstitial;
		public static event Func<CBLocation, bool> shouldDisplayInterstitial;

		public static void cacheInterstitial(CBLocation location)
		{
			cached.Add(location);
			// Raised at once here; the Chartboost SDK raises it only after the ad downloads.
			didCacheInterstitial?.Invoke(location);
		}

		public static bool hasInterstitial(CBLocation location)
		{
			return cached.Contains(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			if (!cached.Contains(location))
			{
				didFailToLoadInterstitial?.Invoke(location, CBImpressionError.NoAdFound);
				return;
			}
			if (shouldDisplayInterstitial != null && !shouldDisplayInterstitial(location))
				return;
			cached.Remove(location);
			Debug.Log("Chartboost: interstitial shown at " + location);
			// All three fire in this one call; the SDK raises the last two when the player closes
			// the ad.
			didDisplayInterstitial?.Invoke(location);
			didDismissInterstitial?.Invoke(location);
			didCloseInterstitial?.Invoke(location);
		}
	}
}
