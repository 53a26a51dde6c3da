/*
 * Runs the free-coins screen's video ads: a rewarded video that grants Recompensa coins, and an
 * interstitial shown on every third call of CallbackRewardVideoCOINS. Chartboost is tried first;
 * when it has nothing cached, an ad is requested for next time and Unity Ads is used instead.
 * Sound is switched off before an ad and back on in each completion, skip, failure or close
 * callback. The coin balance is re-read from the current preference before a reward is added and
 * saved back.
 */
using System.Collections.Generic;
using UnityEngine;
using ChartboostSDK;
using UnityEngine.UI;
using Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class ChartboostView2 : MonoBehaviour {

	public int Recompensa;
	public GameObject VideoCompleto;
	public GameObject ButtonRepeat;
	public UnityEngine.UI.Text currencyWin;
	public UnityEngine.UI.Text NoVideos;
	public GameObject Coins;
	private int frameCount;
	private bool hasInterstitial;
	private bool hasMoreApps;
	private bool hasRewardedVideo;
	private bool hasInPlay;
	string zoneId = "rewardedVideo";

	void Awake(){

	}

	void Start () {

		int videonum = PlayerPrefs.GetInt ("videoPantallaCoins");

		if (videonum >= 3) {
		}


	}

	void WaitForVideos(){
		VideoCompleto.SetActive (true);
		Coins.SetActive (false);
		NoVideos.text = "Loading videos! Come back in a few seconds!";
		
	}

	
	/// <summary>
	/// Counts calls in the saved videoPantallaCoins key and shows an ad on every third one. A
	/// stored 2 becomes 3, an ad is attempted and 0 is saved; a stored 0 just saves 1. The counter
	/// resets whether or not any ad was ready.
	/// </summary>
	public void CallbackRewardVideoCOINS(){

		
		int videonum = PlayerPrefs.GetInt ("videoPantallaCoins");

		videonum ++;
		
		if (videonum >= 3) {

			if (Chartboost.hasInterstitial (CBLocation.Default)) {
				
				SoundManager.SoundOn = false;
				Chartboost.hasInPlay (CBLocation.Default);
				Chartboost.showInterstitial (CBLocation.Default);
				SoundManager.SoundOn = false;
				
			} else {
				Chartboost.cacheInterstitial (CBLocation.Default);

				//UNITY ADS

				if (Advertisement.IsReady(zoneId))
				{
					SoundManager.SoundOn = false;
					var options = new ShowOptions();
					// Results go to UnityAdsRewardsManagerN's handler, not to this class's
					// HandleShowResult.
					options.resultCallback = UnityAdsRewardsManagerN.HandleShowResult;
					Advertisement.Show(zoneId, options);
				}
				else
				{
				}
				
				
			}
			
			
			
			
			
			videonum = 0;
		}
		
		PlayerPrefs.SetInt ("videoPantallaCoins", videonum);

	}


	/// <summary>
	/// Rewarded-video button that tries Chartboost, then Unity Ads. If neither has a video, it
	/// opens the reward panel with Coins hidden and a no-videos message, which CerrarMenuRecompensa
	/// undoes.
	/// </summary>
	public void Chartoboots() {

		kochavaManager.TapFreeCoinsMenu ();


		if (Chartboost.hasRewardedVideo (CBLocation.Default)) {
			Chartboost.showRewardedVideo (CBLocation.Default);


			SoundManager.SoundOn = false;


		} else {
			Chartboost.cacheRewardedVideo (CBLocation.Default);

			if (Advertisement.IsReady(zoneId))
			{SoundManager.SoundOn = false;
				var options = new ShowOptions();
				options.resultCallback = HandleShowResult;
				Advertisement.Show(zoneId, options);
			}
			else
			{VideoCompleto.SetActive (true);
			Coins.SetActive (false);
			NoVideos.text = "There are no video ads right now, check back later!";
			Debug.Log("No hay videos!!!!");
			}
		}

	}

	public void ChartobootsInter()
	{
		if (Chartboost.hasInterstitial (CBLocation.Default)) {
			
			Chartboost.hasInPlay (CBLocation.Default);
			Chartboost.showInterstitial (CBLocation.Default);
			SoundManager.SoundOn = false;
			
		} 
		else
		{
		}
	}
	private void HandleShowResult(ShowResult result)
	{
		switch (result)
		{
		case ShowResult.Finished:

			Flurry.Instance.LogEvent("event", new Dictionary<string, string> { { "RewardVideoMainMenu", "UnityAds"}});
			// The balance is reloaded before adding so a stale static value can't overwrite saved
			// coins. For example, 1200 saved plus a Recompensa of 50 gives 1250.
			CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
			
			
			CurrencyLogic.CurrentMoney += Recompensa;
			currencyWin.text = Recompensa.ToString();
			
			PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);
			VideoCompleto.SetActive (true);
			
			SoundManager.SoundOn = true;
			break;
		case ShowResult.Skipped:
			SoundManager.SoundOn = true;
			break;
		case ShowResult.Failed:
			SoundManager.SoundOn = true;
			break;
		}
	}
	
	/// <summary>
	/// The SDK's reward argument is not used; the grant is always the Inspector value Recompensa.
	/// </summary>
	void didCompleteRewardedVideo(CBLocation location, int reward) {
		Flurry.Instance.LogEvent("event", new Dictionary<string, string> { { "RewardVideoMainMenu", "Chartboost"}});
		
		CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
		
		
		CurrencyLogic.CurrentMoney += Recompensa;
		currencyWin.text = Recompensa.ToString();

		PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);
		VideoCompleto.SetActive (true);
		
		SoundManager.SoundOn = true;
		
	}

	void  didCloseRewardedVideo(CBLocation location) {
		SoundManager.SoundOn = true;
		
	}

	/// <summary>
	/// Puts the panel back into its reward state, since the no-video path hides Coins and replaces
	/// the text.
	/// </summary>
	public void CerrarMenuRecompensa(){
		Coins.SetActive (true);
		NoVideos.text = "You earned:";
		VideoCompleto.SetActive (false);
	}
	
	void didCloseInterstitial(CBLocation location) {

		SoundManager.SoundOn = true;
	}
	
	void didClickInterstitial(CBLocation location) {

		SoundManager.SoundOn = true;

	}

	/// <summary>
	/// Handlers are added on enable and removed on disable so the static Chartboost events never
	/// call a disabled or destroyed instance; the two lists must match.
	/// </summary>
	void OnEnable() {

		Chartboost.didInitialize += didInitialize;
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;

	}

	void didInitialize(bool obj)
	{

	}
	
	void OnDisable() {
		Chartboost.didInitialize -= didInitialize;
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;


	}
}
