/*
 * Sends analytics events to Kochava, and some to Flurry too: purchases, skill and item picks, menu
 * taps, tutorial skips, first wins and tour opens. Each method builds a small dictionary, turns it
 * into JSON for Kochava and writes it to the Unity log. Counter events read a count from
 * PlayerPrefs, add one and save it back, so counts last across sessions. All methods share the
 * static myId, and most of them overwrite it.
 */
using UnityEngine;
using JsonFx.Json;
using Analytics;
using System.Collections.Generic;

public class kochavaManager : MonoBehaviour {

	/// <summary>
	/// Compra and SelectSkill send whatever myId holds, so it may be an id left by an earlier tap,
	/// skip or win method.
	/// </summary>
	public static string myId = null;
	public static string myName = null;
	public static string mySkill = null;
	public static string myItem = null;
	public static int tapFreeCoins = 0;
	public static int tapBrinonoNews = 0;
	public static int brinonoTour = 0;
	public static int WinFirstMatchRec = 0;


	// Use this for initialization
	void Start () {
		// The object is kept across scenes before the duplicate check below. Keys and money are
		// loaded from PlayerPrefs even on a copy that is then destroyed.
		DontDestroyOnLoad(this);
		CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt ("current");
		tapFreeCoins = PlayerPrefs.GetInt ("tapFreeCoins");


		// A second manager arriving from a later scene destroys itself, so only the first one
		// lives on.
		if (FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(gameObject);
		}

	}


	/// <summary>
	/// Callers must set myName, and myId if needed, before calling. The Kochava event name is built
	/// from myName.
	/// </summary>
	public static void Compra()
	{
		string eventName = "Purchasing-" + myName;
		var jsonDict = new Dictionary<string, object>() {
			{ "id", myId },
			{ "name", myName },
		};
		var json = JsonWriter.Serialize(jsonDict);

		Kochava.FireEvent(eventName, json);
		Debug.Log(json);

		var flurry = MonoSingleton<Flurry>.Instance;
		Dictionary<string,string> parameters = new Dictionary<string,string>();
		parameters.Add ("Purchasing", myName);
		// Flurry gets a single event called "event" whose one parameter names the action.
		flurry.LogEvent ("event", parameters);

	}

	public static void SelectSkill()
	{
		string eventName = "SkillSelect-" + mySkill;
		var jsonDict = new Dictionary<string, object>() {
			{ "id", myId },
			{ "skill", mySkill },
		};
		var json = JsonWriter.Serialize(jsonDict);

		Kochava.FireEvent(eventName, json);
		Debug.Log(json);

		var flurry = MonoSingleton<Flurry>.Instance;
		Dictionary<string,string> parameters = new Dictionary<string,string>();
		parameters.Add ("SkillSelect", mySkill);
		flurry.LogEvent ("event", parameters);
	}

	/// <summary>
	/// Sets myId to "item" before sending. Flurry logs this under the key "ItemBuy".
	/// </summary>
	public static void SelectItem()
	{
		myId = "item";
		string eventName = "ItemSelect-" + myItem;
		var jsonDict = new Dictionary<string, object>() {
			{ "id", myId },
			{ "item", myItem },
		};
		var json = JsonWriter.Serialize(jsonDict);

		Kochava.FireEvent(eventName, json);
		Debug.Log(json);

		var flurry = MonoSingleton<Flurry>.Instance;
		Dictionary<string,string> parameters = new Dictionary<string,string>();
		parameters.Add ("ItemBuy", myItem);
		flurry.LogEvent ("event", parameters);
	}

	public static void TapBRINONOMenu()
	{	
		myId = "avpmenu";
		string eventName = "BrinonoFeed";
		// GetInt returns 0 for a missing key, so the first tap sends "1", and a later session goes
		// on from the saved count.
		tapBrinonoNews = PlayerPrefs.GetInt("tapBrinonoNews");
		tapBrinonoNews ++;
		PlayerPrefs.SetInt ("tapBrinonoNews", tapBrinonoNews);
		var jsonDict = new Dictionary<string, object>() {
			{ "id", myId },
			{ "tapsA", tapBrinonoNews.ToString() },
		};
		var json = JsonWriter.Serialize(jsonDict);
		
		Kochava.FireEvent(eventName, json);
		Debug.Log(json);

		var flurry = MonoSingleton<Flurry>.Instance;
		Dictionary<string,string> parameters = new Dictionary<string,string>();
		parameters.Add ("BrinonoFeed", "Tap");
		flurry.LogEvent ("event", parameters);
	}

	/// <summary>
	/// Counted and sent only to Kochava. This method logs nothing to Flurry.
	/// </summary>
	public static void TapFreeCoinsMenu()
	{	
		myId = "freecoins";
		string eventName = "FreeCoins";
		tapFreeCoins = PlayerPrefs.GetInt("tapFreeCoins");
		tapFreeCoins ++;
		PlayerPrefs.SetInt ("tapFreeCoins", tapFreeCoins);
		var jsonDict = new Dictionary<string, object>() {
			{ "id", myId },
			{ "tapsF", tapFreeCoins.ToString() },
		};
		var json = JsonWriter.Serialize(jsonDict);
		
		Kochava.FireEvent(eventName, json);
		Debug.Log(json);
	}

	/// <summary>
	/// Each call adds one to a saved count, so a second call sends "2"; the method never checks
	/// whether this is really the first win.
	/// </summary>
	public static void WinFirstMatch()
	{	
		myId = "firstmatch";
		string eventName = "WinFirstMatch";
		WinFirstMatchRec = PlayerPrefs.GetInt("WinFirstMatchRec");
		WinFirstMatchRec ++;
		PlayerPrefs.SetInt ("WinFirstMatchRec", WinFirstMatchRec);
		var jsonDict = new Dictionary<string, object>() {
			{ "id", myId },
			{ "winF", WinFirstMatchRec.ToString() },
		};
		var json = JsonWriter.Serialize(jsonDict);
		
		Kochava.FireEvent(eventName, json);
		Debug.Log(json);
	}

	public static void SkipTutorial()
	{	
		myId = "skiptutorial";
		string eventName = "SkipTutorial";
		// The count is saved under the key "SkipTutorial", apart from the first-win key, even
		// though the same static field is used.
		WinFirstMatchRec = PlayerPrefs.GetInt("SkipTutorial");
		WinFirstMatchRec ++;
		PlayerPrefs.SetInt ("SkipTutorial", WinFirstMatchRec);
		var jsonDict = new Dictionary<string, object>() {
			{ "id", myId },
			{ "tutorial", WinFirstMatchRec.ToString() },
		};
		var json = JsonWriter.Serialize(jsonDict);
		
		Kochava.FireEvent(eventName, json);
		Debug.Log(json);
	}

	/// <summary>
	/// Counts tour opens under the "brinonoTour" key and sends the total, for example "3" after
	/// three calls.
	/// </summary>
	public static void BrinonoTour()
	{	
		myId = "avptour";
		string eventName = "brinonoTour";
		brinonoTour = PlayerPrefs.GetInt("brinonoTour");
		brinonoTour ++;
		PlayerPrefs.SetInt ("brinonoTour", brinonoTour);
		var jsonDict = new Dictionary<string, object>() {
			{ "id", myId },
			{ "count", brinonoTour.ToString() },
		};
		var json = JsonWriter.Serialize(jsonDict);
		
		Kochava.FireEvent(eventName, json);
		Debug.Log(json);
	}
}
