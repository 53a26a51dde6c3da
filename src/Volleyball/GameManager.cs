/*
 * Main-menu controller. On Awake it tops up the coin balance, hides the loading overlay and shows
 * the intro on first launch; on Start it loads the four saved skill stats into statics. openMenus
 * routes button names to scenes, showing the overlay while an async load runs. The static back and
 * backcoins flags remember whether the player came from the character screen, so the buy and back
 * buttons return there instead of to the main menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using UnityEngine.UI;
using P31.Json.Serialization;
using System.Collections.Generic;

namespace Volleyball
{
    public class GameManager : MonoBehaviour
    {

        public static bool back;
        public static bool backcoins;
        private GameObject MenuCarga;
        public string pageToOpen = "http://www.brinono.example";
        public static int Attack;
        public static int Defense;
        public static int Speed;
        public static int Serve;
        public static string InfoDebug;
        private string SceneGamePlay = "InGame1";
        public int MonedasPrueba;
        public Text TextDebug;
        public GameObject intro;
        int showIntro;


        void Awake()
        {
            CargarMonedasDePrueba();
            // Find only sees active objects, so the MenuLoading overlay must be active in the
            // scene at load; it is hidden right after.
            MenuCarga = GameObject.Find("MenuLoading");
            MenuCarga.SetActive(false);

            // A missing key reads 0, so the first launch sets the intro and video flags to 1 and
            // shows the intro once.
            if (PlayerPrefs.GetInt("showIntro") == 1) { }

            else
            {
                PlayerPrefs.SetInt("showIntro", 1);
                PlayerPrefs.SetInt("showVideoRestart_Match", 1);
                PlayerPrefs.SetInt("showVideoPause", 1);

                intro.SetActive(true);
            }
        }



        public void CargarMonedasDePrueba()
        {
            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
            // Runs on every Awake. With a MonedasPrueba of 1000, a balance of 3000 becomes 4000,
            // then 5000 on the next load, and stops there.
            if (CurrencyLogic.CurrentMoney < 5000)
            {

                CurrencyLogic.CurrentMoney += MonedasPrueba;
                PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);
                CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");

            }
        }


        public void playGame()
        {
            SceneManager.LoadSceneAsync(SceneGamePlay);
			// Resets the time scale in case it was left at 0.
			Time.timeScale = 1;
        }

        /// <summary>
        /// The overlay is not hidden here; the new scene replaces it.
        /// </summary>
        IEnumerator CorituneMenuCarga(string nameScene)
        {
            MenuCarga.SetActive(true);
            AsyncOperation async = SceneManager.LoadSceneAsync(nameScene);
            yield return async;
           
        }
		/// <summary>
		/// Shows the overlay for two seconds before opening pageToOpen in the in-app browser and
		/// for two seconds after, then hides it.
		/// </summary>
		IEnumerator OnbC()
		{
			MenuCarga.SetActive(true);
			yield return new WaitForSeconds (2.0f);
			InAppBrowser.OpenURL(pageToOpen);
			yield return new WaitForSeconds (2.0f);
			MenuCarga.SetActive(false);

		}
		public void OnButtonClicked () 
		{
			kochavaManager.TapBRINONOMenu ();
			StartCoroutine (OnbC());
		}
        public void openMenus(string panel)
        {
			// The time scale is reset for every panel value, even one that matches no case.
			Time.timeScale = 1;

            switch (panel)
            {

                case "character":
                    Analytics.Flurry.Instance.LogEvent("event", new Dictionary<string, string> { { "MyPlayer", "Tap" } });

                    StartCoroutine(CorituneMenuCarga("CustomPlayerMenu"));
                    break;

                case "tournament":
                    Analytics.Flurry.Instance.LogEvent("event", new Dictionary<string, string> { { "Tournament", "Tap" } });

                    StartCoroutine(CorituneMenuCarga("TournamentsMenu"));
                    break;

                case "buymenu":
                    // After freecoinsPlayer has set backcoins, this returns to CustomPlayerMenu
                    // instead of opening BuyCurrentMenu.
                    back = false;
                    if (backcoins)
                    {
                        StartCoroutine(CorituneMenuCarga("CustomPlayerMenu"));

                    }
                    else
                    {
                        StartCoroutine(CorituneMenuCarga("BuyCurrentMenu"));
                    }

                    break;
                case "buy":
                    // Marks that the store was opened from the character screen so that backmenu
                    // returns there.
                    back = true;
                    StartCoroutine(CorituneMenuCarga("BuyCurrentMenu"));
                    break;

                case "brinono":

                    StartCoroutine(CorituneMenuCarga("BRINONOMenu"));
                    break;


                case "backmenu":
                    if (back)
                    {
                        StartCoroutine(CorituneMenuCarga("CustomPlayerMenu"));
                    }
                    else
                    {
                        StartCoroutine(CorituneMenuCarga("MainMenu"));
                    }
                    // Both flags are cleared so a later back goes to the main menu by default.
                    backcoins = false;
                    back = false;
                    break;

                case "settings":
                    // Loads synchronously, without the overlay.
                    SceneManager.LoadScene("SettingsMenu");
                    break;


                case "freecoins":
                    back = false;
                    backcoins = false;
                    StartCoroutine(CorituneMenuCarga("Free Coibs"));
                    break;
                case "freecoinsPlayer":
                    back = false;
                    backcoins = true;
                    StartCoroutine(CorituneMenuCarga("Free Coibs"));
                    break;
            }
        }

        private void LoadSkills()
        {

            Attack = PlayerPrefs.GetInt("Attack");
            Defense = PlayerPrefs.GetInt("Defense");
            Speed = PlayerPrefs.GetInt("Speed");
            Serve = PlayerPrefs.GetInt("Serve");
        }

        void Update()
        {
        }


        void Start()
        {
            LoadSkills();
        }

        public void offIntro()
        {
            intro.SetActive(false);
        }


    }
}
