/*
 * Plays a rewarded video from Chartboost when one is cached, otherwise from Unity Ads, and shows a
 * no-videos message when neither is ready. Both completion paths reload the saved balance from the
 * PlayerPrefs key "current", add Recompensa, save it and show the reward panel. Sound is muted
 * while an ad plays and turned back on by the result callbacks.
 */
using UnityEngine.Advertisements;
using UnityEngine;
using System.Collections.Generic;
using ChartboostSDK;
using UnityEngine.UI;

using Analytics;

public class chartboostView : MonoBehaviour {
	/// <summary>
	/// This is the amount credited per finished video on both networks; the reward value Chartboost
	/// passes is not used.
	/// </summary>
	public int Recompensa;
	public GameObject VideoCompleto;
	public GameObject ButtonRepeat;
	public Text currencyWin;
	public Text NoVideos;
	public GameObject Coins;

	/// <summary>
	/// Placement id passed to both Advertisement.IsReady and Advertisement.Show.
	/// </summary>
	string zoneId = "rewardedVideo";
	void Awake()
	{
		// Caching ahead lets hasRewardedVideo return true when the button is later pressed.
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		Chartboost.cacheInPlay(CBLocation.Default);
	}

	void Start ()
	{
		Chartboost.cacheRewardedVideo(CBLocation.Default);
		Chartboost.cacheInterstitial(CBLocation.Default);
		Chartboost.cacheInPlay(CBLocation.Default);

	}

	public void Chartoboots()
	{
		kochavaManager.TapFreeCoinsMenu();

		// Unity Ads is only asked when Chartboost has no cached rewarded video.
		if (Chartboost.hasRewardedVideo(CBLocation.Default)) {
			Chartboost.hasInPlay (CBLocation.Default);
			Chartboost.showRewardedVideo (CBLocation.Default);
			// Sound stays off until didCloseRewardedVideo or didCompleteRewardedVideo turns it
			// back on.
			SoundManager.SoundOn = false;
		}
		else if (Advertisement.IsReady(zoneId)) {
			SoundManager.SoundOn = false;
			var options = new ShowOptions {resultCallback = HandleShowResult};
			Advertisement.Show (zoneId, options);

		}
		else{
			
			// Reuses the reward panel as a message by hiding the coins and the repeat button and
			// replacing the label; CerrarMenuRecompensa restores them.
			ButtonRepeat.SetActive (false);
			VideoCompleto.SetActive (true);
			Coins.SetActive (false);
			NoVideos.text = "There are no video ads right now, check back later!";

			Debug.Log ("No hay videos!!!!");
		} 
	}



	public void ChartobootsInter()
	{
		if (Chartboost.hasInterstitial(CBLocation.Default))
		{	
			Chartboost.hasInPlay(CBLocation.Default);	
			Chartboost.showInterstitial(CBLocation.Default);
			SoundManager.SoundOn = false;
		}
	}



	#region UnityAds

	void HandleShowResult (ShowResult result)
		{
			switch (result) {
			case ShowResult.Finished:

			Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("event", new Dictionary<string, string>{ {"RewardVideoGetCoins","UnityAds"} });

				ButtonRepeat.SetActive (false);

				// The saved value is the base for the credit. For example, a saved 500 with
				// Recompensa 50 becomes 550, which is stored back, while currencyWin shows 50.
				CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt ("current");
				CurrencyLogic.CurrentMoney += Recompensa;
				currencyWin.text = Recompensa.ToString();
				PlayerPrefs.SetInt ("current", CurrencyLogic.CurrentMoney);
				VideoCompleto.SetActive (true);
				SoundManager.SoundOn = true;
				break;
			// Skipped and Failed credit nothing and bring back the repeat button so the player can
			// try again.
			case ShowResult.Skipped:
				ButtonRepeat.SetActive (true);
				SoundManager.SoundOn = true;
				break;
			

		case ShowResult.Failed:
			ButtonRepeat.SetActive (true);
			SoundManager.SoundOn = true;
			
			break;
			}
						

		}
	#endregion


	#region Chardboost

	// Called when a rewarded video has been viewed and the user should be given there reward
	void didCompleteRewardedVideo(CBLocation location, int reward){

		// Same credit steps as the Unity Ads Finished case, using Recompensa rather than the
		// reward argument.
		ButtonRepeat.SetActive (false);

		CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt ("current");
		CurrencyLogic.CurrentMoney += Recompensa;
		currencyWin.text = Recompensa.ToString();
		PlayerPrefs.SetInt ("current", CurrencyLogic.CurrentMoney);
		VideoCompleto.SetActive (true);
		SoundManager.SoundOn = true;

		Analytics.MonoSingleton<Analytics.Flurry>.Instance.LogEvent("event", new Dictionary<string, string>{ {"RewardVideoGetCoins","Chartboost"} });
	}

	// Called when a rewarded video has been dismissed
	void didCloseRewardedVideo(CBLocation location){

		// Runs when the video is dismissed, whether or not it was completed.
		SoundManager.SoundOn = true;
	}

	// Called when an interstitial has been dismissed, by closing or by clicking it
	void didCloseInterstitial(CBLocation location){

		SoundManager.SoundOn = true;
	}

	void didClickInterstitial(CBLocation location){

		SoundManager.SoundOn = true;
	}

	#endregion


	/// <summary>
	/// Puts the reward panel back in its normal state, undoing the no-videos label and hidden
	/// elements.
	/// </summary>
	public void CerrarMenuRecompensa()
	{

		Coins.SetActive (true);
		NoVideos.text = "You earned:";
		VideoCompleto.SetActive (false);
		ButtonRepeat.SetActive (true);
	}

	#region Events
	/// <summary>
	/// Handlers are attached here and removed in OnDisable, so the static Chartboost events only
	/// reach an enabled view.
	/// </summary>
	void OnEnable()	{
		// Listen to Rewarded Video and Interstitial events
		Chartboost.didCompleteRewardedVideo += didCompleteRewardedVideo;
		Chartboost.didCloseRewardedVideo += didCloseRewardedVideo;
		Chartboost.didCloseInterstitial += didCloseInterstitial;
		Chartboost.didClickInterstitial += didClickInterstitial;
	}
	
	void OnDisable(){
		// Remove Rewarded Video and Interstitial event handlers
		Chartboost.didCompleteRewardedVideo -= didCompleteRewardedVideo;
		Chartboost.didCloseRewardedVideo -= didCloseRewardedVideo;
		Chartboost.didCloseInterstitial -= didCloseInterstitial;
		Chartboost.didClickInterstitial -= didClickInterstitial;
	}
	#endregion
}
