using UnityEngine;
using GoogleMobileAds.Api;

public class Admobman : MonoBehaviour {
	
	public string adUnitId = "ADMOB_INTERSTITIAL_UNIT_ID";
	InterstitialAd interstitial;
	
	// Use this for initialization
	void Start () {
		interstitial = new InterstitialAd(adUnitId);
		interstitial.LoadAd(new AdRequest());
	}
	
	/// <summary>
	/// Sent on pause and on game over. Shows the loaded interstitial unless ads were removed, then
	/// loads the next one.
	/// </summary>
	public void Showads () {
		if (interstitial.IsLoaded() && PlayerPrefs.GetInt("remove_ads") != 1) {
			interstitial.Show();
			interstitial.LoadAd(new AdRequest());
		}
	}
}
