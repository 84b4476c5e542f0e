// Stand-in for the ad service's interstitial component on the IntAds and IntAdsVideo objects: no network;
// it counts and logs each interstitial it is asked to show.
using UnityEngine;

public class InterstitialAd : MonoBehaviour {
	public int shown;

	public void ShowInterstitial() {
		shown++;
		Debug.Log(name + ": interstitial " + shown + " shown");
	}
}
