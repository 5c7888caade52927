// Ad stand-in for the Google Mobile Ads plug-in, not its code: no ad network is reached. An
// interstitial fills as soon as it is asked to load and empties when shown; a banner reports loaded.
using System;
using UnityEngine;

#pragma warning disable CS0067 // events of ads that never open or fail here

namespace GoogleMobileAds.Api
{
	public enum Gender
	{
		Male
	}

	public enum AdPosition
	{
		Top
	}

	public sealed class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public sealed class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public sealed class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public Builder AddKeyword(string keyword) { return this; }
			public Builder SetGender(Gender gender) { return this; }
			public Builder SetBirthday(DateTime birthday) { return this; }
			public Builder TagForChildDirectedTreatment(bool tag) { return this; }
			public Builder AddExtra(string key, string value) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public sealed class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public sealed class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		/// <summary>
		/// Loaded at once here; the Google Mobile Ads SDK fills the ad from the network, and that
		/// load can fail.
		/// </summary>
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log("AdMob: interstitial shown (" + adUnitId + ")");
		}
	}

	public sealed class BannerView
	{
		public event EventHandler<EventArgs> AdLoaded, AdOpened, AdClosing, AdClosed, AdLeftApplication;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
		}

		public void LoadAd(AdRequest request)
		{
			// Raised within LoadAd here; the SDK raises AdLoaded later, once the banner has
			// loaded.
			AdLoaded?.Invoke(this, EventArgs.Empty);
		}
	}
}
