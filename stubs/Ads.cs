// Stand-in for the Unity Ads service and for the part of the Google Mobile Ads plug-in that the game
// uses. No ad network is reached: a video shown is reported as watched to the end, and an
// interstitial shown is only printed. Only the members that the game, the example and the tests call.
using System;

namespace UnityEngine.Advertisements
{
	public enum ShowResult { Failed, Skipped, Finished }

	public class ShowOptions
	{
		public bool pause;
		public Action<ShowResult> resultCallback;
	}

	public static class Advertisement
	{
		static bool initialized;

		/// <summary>The host may set it false, as on a platform without ads.</summary>
		public static bool isSupported = true;
		public static bool allowPrecache;

		public static void Initialize(string appId, bool testMode) { initialized = true; }

		public static bool IsReady() { return initialized && isSupported; }

		public static void Show(string placement, ShowOptions options)
		{
			Debug.Log("Unity Ads shows " + placement);
			if (options != null && options.resultCallback != null) options.resultCallback(ShowResult.Finished);
		}
	}
}

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		public void Show()
		{
			UnityEngine.Debug.Log("Interstitial " + adUnitId + " shown");
			loaded = false;
		}
	}
}
