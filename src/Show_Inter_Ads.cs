using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Interstitial ad: loads one with a plain request, shows it once it is loaded, and destroys it
/// when asked.
/// </summary>
public class Show_Inter_Ads : MonoBehaviour {

	public string adUnitId;
	public InterstitialAd interstitial;

	public void ShowInterstitial(){
		interstitial = new InterstitialAd (adUnitId);
		AdRequest request = new AdRequest.Builder ().Build ();
		interstitial.LoadAd (request);
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
		}
	}
	public void DesTroy_In_Ads(){
		interstitial.Destroy ();
	}
}
