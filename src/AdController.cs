/*
 * Starts several ad networks when the scene loads and preloads their ads, then shows an ad from
 * the network whose name a button passes in.
 */
using System.Collections;
using System.Collections.Generic;
using ChartboostSDK;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;

public class AdController : MonoBehaviour {

	void Start () {
		StartAppWrapper.init();
		StartAppWrapper.loadAd();
		Heyzap.HeyzapAds.Start("YOUR_HEYZAP_PUBLISHER_ID", 0);
		Chartboost.cacheInterstitial(CBLocation.Default);
		Heyzap.HZVideoAd.Fetch();
		Heyzap.HZInterstitialAd.Fetch();
		StartAppWrapper.showSplash();
	}
	
	/// <summary>
	/// Each name is checked on its own; an unknown name, or either admob one, does nothing.
	/// </summary>
	public void AdsBtnControl(string adsName) {
		if (adsName == "unity") {
			StartCoroutine(ShowAdWhenReady());
		}
		if (adsName == "admobshow") {
		}
		if (adsName== "admobload") {
		}
		if (adsName == "chartboost") {
            Chartboost.showInterstitial(CBLocation.Default);
        }
		if (adsName == "heyzap") {
			// A Heyzap video takes priority, and an interstitial shows only if one is available.
			if (Heyzap.HZVideoAd.IsAvailable()) {
			    Heyzap.HZVideoAd.Show();
			} else {
			    if (Heyzap.HZInterstitialAd.IsAvailable()) {
			        Heyzap.HZInterstitialAd.Show();
			    }
			}
		}
		if (adsName == "startapp") {
			StartAppWrapper.showAd();
			// Loading again after showing keeps a StartApp ad ready for the next press.
			StartAppWrapper.loadAd();
		}
		
	}
	
	
	
	IEnumerator ShowAdWhenReady() {
		// Checks once per frame and keeps waiting for as long as Unity Ads is not ready.
		while (!Advertisement.IsReady()) {
			yield return null;
		}
		Advertisement.Show();
	}
}
