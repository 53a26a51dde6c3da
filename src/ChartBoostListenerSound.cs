/*
 * Listens to Chartboost events while enabled. Once the SDK reports that it has initialised, it
 * requests a rewarded video and an interstitial for the default location, so later show calls find
 * one ready. The close and click handlers do nothing.
 */
using UnityEngine;
using ChartboostSDK;

public class ChartBoostListenerSound : MonoBehaviour {

	void Start () {
	
	}


	void didCloseInterstitial(CBLocation location) {

	}

	void didClickInterstitial(CBLocation location) {

	}

	void didInitialize(bool obj)
	{
		Debug.Log ("Y efectivamente inicializo puedo llamar");
		Chartboost.cacheRewardedVideo (CBLocation.Default);
		Chartboost.cacheInterstitial (CBLocation.Default);
	}
	
	void OnEnable() {

		Chartboost.didInitialize += didInitialize;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;

	}

	void  OnDisable() {
		Chartboost.didInitialize -= didInitialize;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
	}
}
