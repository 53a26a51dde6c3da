/*
 * Runs the tournament detail screen of a volleyball game. On start it reads the tournament chosen
 * elsewhere from the static Torneo fields and fills in the name, prize, group and match-count
 * labels. It then picks the background, icon and stadium texture, and restores how many of that
 * tournament's matches are unlocked from PlayerPrefs. Each frame it redraws the money label and
 * tints each match slot by whether its toggle is interactable. MatchIniciado stores the chosen
 * match, and EleccionMatch turns that number into the static boss and final-match flags before a
 * delayed scene load. The static UnlockMatchs advances a tournament's saved unlock count after a
 * win, may pay its prize once, and adds 20 to the saved money on every call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Volleyball
{
    /// <summary>
    /// Must sit on a GameObject that has an Image component, because RecibiendoDatos replaces that
    /// Image's sprite with the tournament background. The serialized arrays are indexed by match
    /// slot, so slot i of buttonsMatchs, buttonsMatchsGM, textMachs and ImagesMachs all describe
    /// the same match. Every tournament has its own PlayerPrefs key, mirrored in a static int of
    /// the same name. Those keys are shared with UnlockMatchs, which can run from any scene because
    /// it is static.
    /// </summary>
    public class InfoTournament : MonoBehaviour
    {
        /// <summary>
        /// Indexes 0 to 10 are used by the eleven city tournaments in switch order. Index 11 is
        /// shared by all five Copa stages, so the array needs at least 12 sprites or
        /// RecibiendoDatos throws for a Copa tournament.
        /// </summary>
        public Sprite[] backgroundTournament;
        public Text InfoName;
        public Text InfoPrize;
        public Text InfoMatchs;
        public Text InfoGroup;
        public Text CurrencyText;
        /// <summary>
        /// One object per match slot, and each must carry a Toggle. RecibiendoDatos activates the
        /// first CantidadMatchsInfo slots and makes the unlocked ones interactable, and ColorText
        /// reads that interactable state every frame. The array must be at least as long as the
        /// largest unlock count, 3 or 4 depending on the tournament, because buttonsMatchs[count -
        /// 1] is indexed directly.
        /// </summary>
        public GameObject[] buttonsMatchs;
        /// <summary>
        /// Parallel to buttonsMatchs. Slots are activated for the first CantidadMatchsInfo matches
        /// and again for each unlocked match in most tournament cases. Nothing in this class
        /// deactivates them.
        /// </summary>
        public GameObject[] buttonsMatchsGM;
        /// <summary>
        /// textmatchsName writes three or four of these labels, and ColorText indexes them with
        /// buttonsMatchs indexes. The array therefore needs at least as many entries as
        /// buttonsMatchs, and at least four whenever CantidadMatchsInfo is not 3.
        /// </summary>
        public Text[] textMachs;
        /// <summary>
        /// Parallel to buttonsMatchs. ColorText sets each overrideSprite every frame:
        /// spriteOverride for an interactable slot, spriteNormal for a locked one. Setting
        /// overrideSprite leaves the Image's own sprite untouched.
        /// </summary>
        public Image[] ImagesMachs;
        public Sprite spriteOverride;
        public Sprite spriteNormal;
        /// <summary>
        /// Panel shown by CorutinaMenuLoading for the three-second wait before a scene load.
        /// Nothing here hides it again; the scene change replaces the screen.
        /// </summary>
        public GameObject MenuLoading;
        public Image TorneoImage;
        /// <summary>
        /// One icon per tournament: indexes 0 to 10 for the cities in switch order and 11 to 15 for
        /// the Copa stages. At least 16 sprites are needed.
        /// </summary>
        public Sprite[] IconTorneo;
        public Button Play;
        /// <summary>
        /// desable is used for locked slots and enable for interactable ones. ColorText reapplies
        /// them to the slot labels every frame, so changing these at runtime takes effect on the
        /// next frame.
        /// </summary>
        public Color desable;
        public Color enable;
        /// <summary>
        /// Scene name loaded only for Clearwater's first match. Every other launched match loads
        /// MenuIngame. Both are serialized, so an inspector value replaces the "InGame"
        /// initializer.
        /// </summary>
        public string MenuTutorial;
        public string MenuIngame = "InGame";
        //int para ir guardando los partidos desbloqueados de los torneos
        public static int ClearwaterMatchs = 1;
        public static int MilwaukeeWiMatchs = 1;
        public static int SanDiegoMatchs = 1;
        public static int AustinTXMatchs = 1;
        public static int SeattleWAMatchs = 1;
        public static int SanFranciscoCAMatchs = 1;
        public static int NYCNYMatchs = 1;
        public static int ChicagoILMatchs = 1;
        public static int HuntingtonBeachCAMatchs = 1;
        public static int HermosaBeachCAMatchs = 1;
        public static int ManhattanBeachCAMatchs = 1;
        public static int CopaRound1Matchs = 1;
        public static int CopaRound2Matchs = 1;
        public static int CopaQuarterfinalsMatchs = 1;
        public static int CopaSemifinalsMatchs = 1;
        public static int CopaFinalsMatchs = 1;
        /// <summary>
        /// 1-based number of the selected match, read by EleccionMatch. It stays 0 until
        /// MatchIniciado runs. RecibiendoDatos sets it to the highest unlocked match of a
        /// recognized tournament.
        /// </summary>
        int MatchChange = 0;
        /// <summary>
        /// Static, so the value set by EleccionMatch is still readable after
        /// SceneManager.LoadScene. It is true only for San Diego, Manhattan Beach and Copa Finals,
        /// for every match of those tournaments.
        /// </summary>
        public static bool BossAct = false;
        /// <summary>
        /// Static like BossAct. EleccionMatch sets it true only for a tournament's last match:
        /// match 3 in three-match tournaments, and any number above 3 in four-match tournaments.
        /// </summary>
        public static bool PartidoFinal = false;
        public AsyncOperation menuCarga;


        /// <summary>
        /// RecibiendoDatos runs first because it sets MatchChange and the toggle states that the
        /// first Update's ColorText then reads. The timescale reset matters because WaitForSeconds
        /// in CorutinaMenuLoading counts scaled time. With Time.timeScale at 0, the loading wait
        /// would never end and no scene would load.
        /// </summary>
        void Start() {
            // The same static name is also read directly inside RecibiendoDatos for the title
            // label. The argument only drives the per-tournament switch.
            RecibiendoDatos(Torneo.nameTournamentInfo);
            Debug.Log(Torneo.nameTournamentInfo);
            textmatchsName();
            Time.timeScale = 1;


        }

       
		
		/// <summary>
		/// Runs every frame, so the money label follows CurrencyLogic.CurrentMoney immediately,
		/// including after UnlockMatchs changes it.
		/// </summary>
		void Update () {
            // "N0" formats with group separators and no decimals in the current culture, so 12500
            // shows as "12,500" under en-US.
            CurrencyText.text = CurrencyLogic.CurrentMoney.ToString("N0");
            // Recolouring every frame makes a change to a toggle's interactable state show on the
            // next frame, without this class being told about it.
            ColorText();   
		}

        /// <summary>
        /// Three-match tournaments have no Qualifier, so their labels start at Quarterfinal. Any
        /// other count, including 2 or 5, takes the four-label branch. For example,
        /// CantidadMatchsInfo 4 gives Qualifier, Quarterfinal, Semifinal and Final in slots 0 to 3.
        /// </summary>
        void textmatchsName() {
            if(Torneo.CantidadMatchsInfo == 3)
            {
                textMachs[0].text = "Quarterfinal";
                textMachs[1].text = "Semifinal";
                textMachs[2].text = "Final";
            } else {
                textMachs[0].text = "Qualifier";
                textMachs[1].text = "Quarterfinal";
                textMachs[2].text = "Semifinal";
                textMachs[3].text = "Final";
            }
        }

        /// <summary>
        /// Mirrors each slot's Toggle.interactable into its label colour and image sprite. It never
        /// changes the toggles themselves.
        /// </summary>
        void ColorText() {
            // The loop bound comes from buttonsMatchs only, so a shorter textMachs or ImagesMachs
            // makes this throw every frame.
            for (int i = 0; i < buttonsMatchs.Length; i++)
            {
                // This looks up the Toggle component on every slot every frame. A slot without a
                // Toggle fails here.
                if (buttonsMatchs[i].GetComponent<Toggle>().interactable == true)
                {
                    textMachs[i].GetComponent<Text>().color = enable;
                    ImagesMachs[i].overrideSprite = spriteOverride;
                }
                else
                {
                    textMachs[i].GetComponent<Text>().color = desable;
                    ImagesMachs[i].overrideSprite = spriteNormal;
                }
            }
        }

        /// <summary>
        /// Fills the info labels, enables the match slots, chooses the stadium group, then restores
        /// progress for the named tournament. Visuals and progress are applied only when
        /// Groupmatchs matches one of the sixteen names exactly, including punctuation and spacing.
        /// </summary>
        void RecibiendoDatos(string Groupmatchs) {
            InfoName.text = Torneo.nameTournamentInfo;
            // The prize is shown as a plain number, with no formatting or currency sign, unlike
            // the money label in Update.
            InfoPrize.text = Torneo.prizeInfo.ToString();
            InfoGroup.text = Torneo.NameGroupInfo;
            InfoMatchs.text = Torneo.CantidadMatchsInfo.ToString();
            // Only the first CantidadMatchsInfo slots are switched on. Slots beyond that keep
            // whatever active state they already have, since nothing here turns them off.
            for (int j = 0; j < Torneo.CantidadMatchsInfo; j++)
            {

                buttonsMatchs[j].SetActive(true);
                buttonsMatchsGM[j].SetActive(true);
            }

            // Only the group strings "1", "2" and "3" are mapped. Any other value leaves
            // StaticsVars.EstadioStat as it was.
            switch (Torneo.NameGroupInfo)
            {
                case "1":
                    StaticsVars.EstadioStat = Estadio.Grupo1;
                    break;
                case "2":
                    StaticsVars.EstadioStat = Estadio.Grupo2;
                    break;
                case "3":
                    StaticsVars.EstadioStat = Estadio.Grupo3;
                    break;
            }

            // Every case below does the same steps. It sets the background, icon and stadium
            // texture, seeds the saved unlock count if missing, and reads the count back into the
            // static. It then makes that many toggles interactable, turns on the last one, and
            // records it through MatchIniciado. An unrecognized name skips all of this, so
            // MatchChange stays 0.
            switch (Groupmatchs)
            {

                case "Clearwater, FL":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[0];
                    // Clearwater-only one-time event: it fires when the saved count is 3 and
                    // "EventoPrimerMatch" is still 0. The flag is set to 1 before the call, so
                    // later visits skip it. The check runs before the seeding step, so on a first
                    // visit the key reads 0 and nothing fires.
                    if(PlayerPrefs.GetInt("ClearwaterMatchs") == 3 && PlayerPrefs.GetInt("EventoPrimerMatch")==0)
                    {
                        PlayerPrefs.SetInt("EventoPrimerMatch",1);
                        kochavaManager.WinFirstMatch();
                    }
                    TorneoImage.sprite = IconTorneo[0];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.ClearwaterFL;
                    // PlayerPrefs.GetInt returns 0 for a missing key, so 0 means "never saved".
                    // The static's current value is then written as the first count. For example,
                    // on a first visit the key is missing, so 1 is written, read back, and one
                    // slot is unlocked.
                    if (PlayerPrefs.GetInt("ClearwaterMatchs") == 0) {
                        PlayerPrefs.SetInt("ClearwaterMatchs", ClearwaterMatchs);
                    }
                    // Reading back from PlayerPrefs makes the saved value, not the static, decide
                    // how many slots open. The two agree again from here on.
                    ClearwaterMatchs = PlayerPrefs.GetInt("ClearwaterMatchs");
                    // With a saved count of 2, slots 0 and 1 become interactable and are switched
                    // off, and the next step switches slot 1 on.
                    for (int i = 0; i < ClearwaterMatchs; i++) 
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;
                        buttonsMatchs[i].GetComponent<Toggle>().isOn = false;
                    }
                    // The highest unlocked match starts selected. The count must be between 1 and
                    // the array length. UnlockMatchs never raises it past 3 or 4, so buttonsMatchs
                    // needs at least four entries for four-match tournaments.
                    buttonsMatchs[ClearwaterMatchs - 1].GetComponent<Toggle>().isOn = true;
                    // Makes the preselected toggle and the match EleccionMatch will launch agree,
                    // even if the player never touches a toggle.
                    MatchIniciado(ClearwaterMatchs);
                    break;
                // This case activates the buttonsMatchs objects, not buttonsMatchsGM, inside its
                // loop. Like Clearwater, it clears isOn on every unlocked slot before selecting
                // the last one.
                case "Milwaukee, WI":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[1];
                    TorneoImage.sprite = IconTorneo[1];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.MilwaukeeWI;
                    if (PlayerPrefs.GetInt("MilwaukeeWiMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("MilwaukeeWiMatchs", MilwaukeeWiMatchs);

                    }
                    MilwaukeeWiMatchs = PlayerPrefs.GetInt("MilwaukeeWiMatchs");
                    for (int i = 0; i < MilwaukeeWiMatchs; i++)
                    {
                        buttonsMatchs[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;
                        buttonsMatchs[i].GetComponent<Toggle>().isOn = false;

                        
                    }
                    buttonsMatchs[MilwaukeeWiMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(MilwaukeeWiMatchs);
                    break;
                // Same steps as Clearwater without the one-time event. It clears isOn on the
                // unlocked slots before selecting the last one.
                case "San Diego, CA":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[2];
                    TorneoImage.sprite = IconTorneo[2];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.SanDiegoCA;
                    if (PlayerPrefs.GetInt("SanDiegoMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("SanDiegoMatchs", SanDiegoMatchs);

                    }
                    SanDiegoMatchs = PlayerPrefs.GetInt("SanDiegoMatchs");
                    for (int i = 0; i < SanDiegoMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;
                        buttonsMatchs[i].GetComponent<Toggle>().isOn = false;


                    }
                    buttonsMatchs[SanDiegoMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(SanDiegoMatchs);
                    break;
                // From this case on, the loops only activate the GM object and set interactable.
                // Earlier slots keep any isOn state they already had, and only the last unlocked
                // slot is forced on.
                case "Austin, TX":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[3];
                    TorneoImage.sprite = IconTorneo[3];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.AustinTX;
                    if (PlayerPrefs.GetInt("AustinTXMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("AustinTXMatchs", AustinTXMatchs);

                    }
                    AustinTXMatchs = PlayerPrefs.GetInt("AustinTXMatchs");
                    for (int i = 0; i < AustinTXMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[AustinTXMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(AustinTXMatchs);
                    break;
                // Seattle uses background and icon index 4 and is capped at three matches by
                // UnlockMatchs.
                case "Seattle, WA":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[4];
                    TorneoImage.sprite = IconTorneo[4];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.SeattleWA;
                    if (PlayerPrefs.GetInt("SeattleWAMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("SeattleWAMatchs", SeattleWAMatchs);

                    }
                    SeattleWAMatchs = PlayerPrefs.GetInt("SeattleWAMatchs");
                    for (int i = 0; i < SeattleWAMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;
                        


                    }
                    buttonsMatchs[SeattleWAMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(SeattleWAMatchs);
                    break;
                case "San Francisco, CA":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[5];
                    TorneoImage.sprite = IconTorneo[5];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.SanFranciscoCA;
                    if (PlayerPrefs.GetInt("SanFranciscoCAMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("SanFranciscoCAMatchs", SanFranciscoCAMatchs);

                    }
                    SanFranciscoCAMatchs = PlayerPrefs.GetInt("SanFranciscoCAMatchs");
                    for (int i = 0; i < SanFranciscoCAMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[SanFranciscoCAMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(SanFranciscoCAMatchs);
                    break;
                // NYC uses index 6 for both background and icon. UnlockMatchs caps it at three
                // matches.
                case "NYC, NY":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[6];
                    TorneoImage.sprite = IconTorneo[6];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.NYCNY;
                    if (PlayerPrefs.GetInt("NYCNYMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("NYCNYMatchs", NYCNYMatchs);

                    }
                    NYCNYMatchs = PlayerPrefs.GetInt("NYCNYMatchs");
                    for (int i = 0; i < NYCNYMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[NYCNYMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(NYCNYMatchs);
                    break;
                // Chicago is a four-match tournament, so up to four slots can be unlocked here.
                case "Chicago, IL":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[7];
                    TorneoImage.sprite = IconTorneo[7];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.ChicagoIL;
                    if (PlayerPrefs.GetInt("ChicagoILMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("ChicagoILMatchs", ChicagoILMatchs);

                    }
                    ChicagoILMatchs = PlayerPrefs.GetInt("ChicagoILMatchs");
                    for (int i = 0; i < ChicagoILMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[ChicagoILMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(ChicagoILMatchs);
                    break;
                // Huntington Beach, Hermosa Beach and Manhattan Beach are four-match tournaments
                // using indexes 8, 9 and 10.
                case "Huntington Beach, CA":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[8];
                    TorneoImage.sprite = IconTorneo[8];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.HuntingtonBeachCA;
                    if (PlayerPrefs.GetInt("HuntingtonBeachCAMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("HuntingtonBeachCAMatchs", HuntingtonBeachCAMatchs);

                    }
                    HuntingtonBeachCAMatchs = PlayerPrefs.GetInt("HuntingtonBeachCAMatchs");
                    for (int i = 0; i < HuntingtonBeachCAMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[HuntingtonBeachCAMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(HuntingtonBeachCAMatchs);
                    break;
                case "Hermosa Beach, CA":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[9];
                    TorneoImage.sprite = IconTorneo[9];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.HermosaBeachCA;
                    if (PlayerPrefs.GetInt("HermosaBeachCAMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("HermosaBeachCAMatchs", HermosaBeachCAMatchs);

                    }
                    HermosaBeachCAMatchs = PlayerPrefs.GetInt("HermosaBeachCAMatchs");
                    for (int i = 0; i < HermosaBeachCAMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[HermosaBeachCAMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(HermosaBeachCAMatchs);
                    break;
                case "Manhattan Beach, CA":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[10];
                    TorneoImage.sprite = IconTorneo[10];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.ManhattanBeachCA;
                    if (PlayerPrefs.GetInt("ManhattanBeachCAMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("ManhattanBeachCAMatchs", ManhattanBeachCAMatchs);

                    }
                    ManhattanBeachCAMatchs = PlayerPrefs.GetInt("ManhattanBeachCAMatchs");
                    for (int i = 0; i < ManhattanBeachCAMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[ManhattanBeachCAMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(ManhattanBeachCAMatchs);
                    break;
                // The five Copa stages all reuse background index 11 but have their own icons, 11
                // to 15, and their own stadium textures and PlayerPrefs keys.
                case "Copa Round 1":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[11];
                    TorneoImage.sprite = IconTorneo[11];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.CopaRound1;
                    if (PlayerPrefs.GetInt("CopaRound1Matchs") == 0)
                    {
                        PlayerPrefs.SetInt("CopaRound1Matchs", CopaRound1Matchs);

                    }
                    CopaRound1Matchs = PlayerPrefs.GetInt("CopaRound1Matchs");
                    for (int i = 0; i < CopaRound1Matchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[CopaRound1Matchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(CopaRound1Matchs);
                    break;
                case "Copa Round 2":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[11];
                    TorneoImage.sprite = IconTorneo[12];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.CopaRound2;
                    if (PlayerPrefs.GetInt("CopaRound2Matchs") == 0)
                    {
                        PlayerPrefs.SetInt("CopaRound2Matchs", CopaRound2Matchs);

                    }
                    CopaRound2Matchs = PlayerPrefs.GetInt("CopaRound2Matchs");
                    for (int i = 0; i < CopaRound2Matchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[CopaRound2Matchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(CopaRound2Matchs);
                    break;
                // Copa Quarterfinals is capped at three matches. Copa Semifinals and Copa Finals
                // below allow four.
                case "Copa Quarterfinals":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[11];
                    TorneoImage.sprite = IconTorneo[13];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.CopaQuarterfinals;
                    if (PlayerPrefs.GetInt("CopaQuarterfinalsMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("CopaQuarterfinalsMatchs", CopaQuarterfinalsMatchs);

                    }
                    CopaQuarterfinalsMatchs = PlayerPrefs.GetInt("CopaQuarterfinalsMatchs");
                    for (int i = 0; i < CopaQuarterfinalsMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[CopaQuarterfinalsMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(CopaQuarterfinalsMatchs);
                    break;
                case "Copa Semifinals":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[11];
                    TorneoImage.sprite = IconTorneo[14];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.CopaSemifinals;
                    if (PlayerPrefs.GetInt("CopaSemifinalsMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("CopaSemifinalsMatchs", CopaSemifinalsMatchs);

                    }
                    CopaSemifinalsMatchs = PlayerPrefs.GetInt("CopaSemifinalsMatchs");
                    for (int i = 0; i < CopaSemifinalsMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[CopaSemifinalsMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(CopaSemifinalsMatchs);
                    break;
                // Copa Finals is the last tournament in the switch and uses icon index 15.
                case "Copa Finals":
                    gameObject.GetComponent<Image>().sprite = backgroundTournament[11];
                    TorneoImage.sprite = IconTorneo[15];
                    StaticsVars.TexturaEstadioStat = TexturaEstadio.CopaFinals;
                    if (PlayerPrefs.GetInt("CopaFinalsMatchs") == 0)
                    {
                        PlayerPrefs.SetInt("CopaFinalsMatchs", CopaFinalsMatchs);

                    }
                    CopaFinalsMatchs = PlayerPrefs.GetInt("CopaFinalsMatchs");
                    for (int i = 0; i < CopaFinalsMatchs; i++)
                    {
                        buttonsMatchsGM[i].SetActive(true);
                        buttonsMatchs[i].GetComponent<Toggle>().interactable = true;


                    }
                    buttonsMatchs[CopaFinalsMatchs - 1].GetComponent<Toggle>().isOn = true;
                    MatchIniciado(CopaFinalsMatchs);
                    break;

            }


        }

        /// <summary>
        /// Only records the chosen match number. Nothing starts until EleccionMatch reads it. It is
        /// public, and the value it stores is exactly what EleccionMatch branches on.
        /// </summary>
        public void MatchIniciado(int mastchSeleccionado)
        {
            MatchChange = mastchSeleccionado;
        }

		//Termino un partido cuya puntuacion determino que gano en todos los torneos
		//utilizado para desbloquear la copa y demas amistosos.
		public static void UnlockMatchs()
        {
            // Each case raises the tournament's saved unlock count by one until a cap: 3 for
            // Clearwater, Austin, Seattle, San Francisco, NYC and Copa Rounds 1 and 2 and
            // Quarterfinals, and 4 for the rest. A win at the cap instead pays the prize, but only
            // when TournamentManager.TorneosDesbloqueados equals the tournament's position: 1 for
            // Clearwater up to 16 for Copa Finals. An unrecognized name changes no count but still
            // gets the 20 coins below.
            switch (Torneo.nameTournamentInfo)
            {
                case "Clearwater, FL":

                    // The count is reread from PlayerPrefs rather than trusted from the static. A
                    // missing key reads 0, and the increment then saves 1.
                    ClearwaterMatchs = PlayerPrefs.GetInt("ClearwaterMatchs");
                    Debug.Log(ClearwaterMatchs);
                    // Worked example for Clearwater. A saved 1 becomes 2, and 2 becomes 3. At 3
                    // the else branch runs and the count is saved unchanged as 3.
                    if (ClearwaterMatchs < 3)
                    {
                        // Only a first win, moving the count from 1 to 2, raises
                        // TournamentManager.ActivedPopUp. Nothing in this class sets it back to
                        // false.
                        if (ClearwaterMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        ClearwaterMatchs = ClearwaterMatchs +1;
                    }
                    else
                    {
                        // The position check makes the prize a one-time payment. After paying, the
                        // unlocked-tournament counter moves past this tournament's position, so
                        // later wins at the cap pay nothing. If the counter is anywhere else, for
                        // example already 3 when Clearwater is replayed, no prize is paid and the
                        // counter is not advanced.
                        if (TournamentManager.TorneosDesbloqueados == 1)
                        {
                            // Starts from the saved "current" balance instead of the in-memory
                            // value, then adds Torneo.prizeInfo and saves. For example, a saved
                            // 100 plus a prize of 500 stores 600.
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            // Advancing and saving the counter here is what later lets the next
                            // tournament's prize branch match its own position.
                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    // Written even when unchanged, so the key always exists after any Clearwater
                    // win.
                    PlayerPrefs.SetInt("ClearwaterMatchs", ClearwaterMatchs);

                    break;
                case "Milwaukee, WI":
                    MilwaukeeWiMatchs = PlayerPrefs.GetInt("MilwaukeeWiMatchs");
                    
                    // Milwaukee allows four matches, so counts 1 to 3 advance, and the prize
                    // branch needs TorneosDesbloqueados to be 2.
                    if (MilwaukeeWiMatchs < 4)
                    {
                        if (MilwaukeeWiMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        MilwaukeeWiMatchs = MilwaukeeWiMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 2)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("MilwaukeeWiMatchs", MilwaukeeWiMatchs);

                    break;
                case "San Diego, CA":

                    SanDiegoMatchs = PlayerPrefs.GetInt("SanDiegoMatchs");
                    
                    // San Diego also allows four matches, and its prize branch requires the
                    // counter to be 3.
                    if (SanDiegoMatchs < 4)
                    {
                        if (SanDiegoMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        SanDiegoMatchs = SanDiegoMatchs +1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 3)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("SanDiegoMatchs", SanDiegoMatchs);

                    break;
                case "Austin, TX":
                    // This call runs on every Austin win, before the count is checked, so it fires
                    // whether or not anything is unlocked or paid.
                    kochavaManager.BrinonoTour();
                    AustinTXMatchs = PlayerPrefs.GetInt("AustinTXMatchs");
                    // Austin is capped at three matches, and its prize branch requires the counter
                    // to be 4.
                    if (AustinTXMatchs < 3)
                    {
                        if (AustinTXMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        AustinTXMatchs++;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 4)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("AustinTXMatchs", AustinTXMatchs);

                    break;
                case "Seattle, WA":
                    SeattleWAMatchs = PlayerPrefs.GetInt("SeattleWAMatchs");
                    
                    // Seattle is capped at three matches, and its prize branch requires the
                    // counter to be 5.
                    if (SeattleWAMatchs < 3)
                    {
                        if (SeattleWAMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        SeattleWAMatchs++;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 5)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("SeattleWAMatchs", SeattleWAMatchs);

                    break;
                case "San Francisco, CA":

                    SanFranciscoCAMatchs = PlayerPrefs.GetInt("SanFranciscoCAMatchs");
                    
                    // San Francisco is capped at three matches, and its prize position is 6.
                    if (SanFranciscoCAMatchs < 3)
                    {
                        if (SanFranciscoCAMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        SanFranciscoCAMatchs = SanFranciscoCAMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 6)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("SanFranciscoCAMatchs", SanFranciscoCAMatchs);

                    break;
                case "NYC, NY":

                    NYCNYMatchs = PlayerPrefs.GetInt("NYCNYMatchs");
                    
                    // NYC is capped at three matches, and its prize position is 7.
                    if (NYCNYMatchs < 3)
                    {
                        if (NYCNYMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        NYCNYMatchs = NYCNYMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 7)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("NYCNYMatchs", NYCNYMatchs);

                    break;
                case "Chicago, IL":

                    ChicagoILMatchs = PlayerPrefs.GetInt("ChicagoILMatchs");
                    
                    // Chicago allows four matches, and its prize position is 8.
                    if (ChicagoILMatchs < 4)
                    {
                        if (ChicagoILMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        ChicagoILMatchs = ChicagoILMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 8)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("ChicagoILMatchs", ChicagoILMatchs);

                    break;
                case "Huntington Beach, CA":

                    HuntingtonBeachCAMatchs = PlayerPrefs.GetInt("HuntingtonBeachCAMatchs");
                    
                    // Huntington Beach allows four matches, and its prize position is 9.
                    if (HuntingtonBeachCAMatchs < 4)
                    {
                        if (HuntingtonBeachCAMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        HuntingtonBeachCAMatchs = HuntingtonBeachCAMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 9)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("HuntingtonBeachCAMatchs", HuntingtonBeachCAMatchs);

                    break;
                case "Hermosa Beach, CA":

                    HermosaBeachCAMatchs = PlayerPrefs.GetInt("HermosaBeachCAMatchs");
                    
                    // Hermosa Beach allows four matches, and its prize position is 10.
                    if (HermosaBeachCAMatchs < 4)
                    {
                        if (HermosaBeachCAMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        HermosaBeachCAMatchs = HermosaBeachCAMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 10)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("HermosaBeachCAMatchs", HermosaBeachCAMatchs);

                    break;
                case "Manhattan Beach, CA":

                    ManhattanBeachCAMatchs = PlayerPrefs.GetInt("ManhattanBeachCAMatchs");
                    
                    // Manhattan Beach allows four matches, and its prize position is 11.
                    if (ManhattanBeachCAMatchs < 4)
                    {
                        if (ManhattanBeachCAMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        ManhattanBeachCAMatchs = ManhattanBeachCAMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 11)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("ManhattanBeachCAMatchs", ManhattanBeachCAMatchs);

                    break;
                case "Copa Round 1":

                    CopaRound1Matchs = PlayerPrefs.GetInt("CopaRound1Matchs");
                    
                    // Copa Round 1 is capped at three matches, and its prize position is 12.
                    if (CopaRound1Matchs < 3)
                    {
                        if (CopaRound1Matchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        CopaRound1Matchs = CopaRound1Matchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 12)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("CopaRound1Matchs", CopaRound1Matchs);

                    break;
                case "Copa Round 2":

                    CopaRound2Matchs = PlayerPrefs.GetInt("CopaRound2Matchs");
                    
                    // Copa Round 2 is capped at three matches, and its prize position is 13.
                    if (CopaRound2Matchs < 3)
                    {
                        if (CopaRound2Matchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        CopaRound2Matchs = CopaRound2Matchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 13)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("CopaRound2Matchs", CopaRound2Matchs);

                    break;
                case "Copa Quarterfinals":

                    CopaQuarterfinalsMatchs = PlayerPrefs.GetInt("CopaQuarterfinalsMatchs");
                    
                    // Copa Quarterfinals is capped at three matches, and its prize position is 14.
                    if (CopaQuarterfinalsMatchs < 3)
                    {
                        if (CopaQuarterfinalsMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        CopaQuarterfinalsMatchs = CopaQuarterfinalsMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 14)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("CopaQuarterfinalsMatchs", CopaQuarterfinalsMatchs);

                    break;
                case "Copa Semifinals":

                    CopaSemifinalsMatchs = PlayerPrefs.GetInt("CopaSemifinalsMatchs");
                    
                    // Copa Semifinals allows four matches, and its prize position is 15.
                    if (CopaSemifinalsMatchs < 4)
                    {
                        if (CopaSemifinalsMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        CopaSemifinalsMatchs = CopaSemifinalsMatchs + 1;
                    }
                    else
                    {
                        if (TournamentManager.TorneosDesbloqueados == 15)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("CopaSemifinalsMatchs", CopaSemifinalsMatchs);

                    break;
                case "Copa Finals":

                    CopaFinalsMatchs = PlayerPrefs.GetInt("CopaFinalsMatchs");
                    
                    // Copa Finals allows four matches. Its prize position 16 is the last one
                    // checked in this class.
                    if (CopaFinalsMatchs < 4)
                    {
                        if (CopaFinalsMatchs == 1)
                        {
                            if (TournamentManager.ActivedPopUp == false)
                            {
                                TournamentManager.ActivedPopUp = true;
                            }
                        }
                        CopaFinalsMatchs = CopaFinalsMatchs +1;
                    }
                    else
                    {
                        // Once paid, the counter becomes 17, which no case here compares against.
                        if (TournamentManager.TorneosDesbloqueados == 16)
                        {
                            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
                            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + Torneo.prizeInfo;
                            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);

                            TournamentManager.TorneosDesbloqueados = TournamentManager.TorneosDesbloqueados + 1;
                            PlayerPrefs.SetInt("torneosdesbloqueados", TournamentManager.TorneosDesbloqueados);
                        }
                    }
                    PlayerPrefs.SetInt("CopaFinalsMatchs", CopaFinalsMatchs);

                    break;
            }
            // Runs after the switch on every call, whatever the tournament or outcome, and again
            // reads the saved balance first. Continuing the example: after a 500 prize on a saved
            // 100 the balance is 600, and this makes it 620. A replay that unlocks nothing still
            // adds 20.
            CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");
            CurrencyLogic.CurrentMoney = CurrencyLogic.CurrentMoney + 20;
            PlayerPrefs.SetInt("current", CurrencyLogic.CurrentMoney);
            
        }

        /// <summary>
        /// Shows the loading panel, waits three seconds of scaled time, then loads the named scene
        /// synchronously. The name must match a scene in the build's scene list, or the load fails
        /// after the wait. Each call to EleccionMatch starts its own coroutine, so a second call
        /// within the three seconds starts a second load.
        /// </summary>
        IEnumerator CorutinaMenuLoading(string nameScene) 
        {
            MenuLoading.SetActive(true);
            yield return new WaitForSeconds(3);
            SceneManager.LoadScene(nameScene);
        }

        /// <summary>
        /// Launches the match stored in MatchChange for the tournament named in
        /// Torneo.nameTournamentInfo. Each case first resets PartidoFinal and sets BossAct, then
        /// picks the scene and, in most branches, writes the static unlock count back to
        /// PlayerPrefs. An unrecognized tournament name does nothing.
        /// </summary>
        public void EleccionMatch()
        {
            // The number was set by MatchIniciado, either from RecibiendoDatos or later. It is 0
            // if neither has run.
            int match = MatchChange;
            switch (Torneo.nameTournamentInfo)
            {
                case "Clearwater, FL":
                    BossAct = false;
                    PartidoFinal = false;
                    // Only Clearwater's first match loads MenuTutorial. Every other branch in this
                    // method loads MenuIngame.
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuTutorial));
                        // Writes back the count the static holds, which RecibiendoDatos or
                        // UnlockMatchs last set from PlayerPrefs, so the saved value normally
                        // stays the same.
                        PlayerPrefs.SetInt("ClearwaterMatchs", ClearwaterMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("ClearwaterMatchs", ClearwaterMatchs);
                    }
                    else if (match == 3)
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("ClearwaterMatchs", ClearwaterMatchs);
                    }
                    break;
                case "Milwaukee, WI":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("MilwaukeeWiMatchs", MilwaukeeWiMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("MilwaukeeWiMatchs", MilwaukeeWiMatchs);
                    }
                    else if (match == 3)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("MilwaukeeWiMatchs", MilwaukeeWiMatchs);
                    }
                    else {

                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("MilwaukeeWiMatchs", MilwaukeeWiMatchs);

                    }
                    break;
                case "San Diego, CA":
                    // San Diego sets BossAct for all four of its matches, not just the final.
                    BossAct = true;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SanDiegoMatchs", SanDiegoMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SanDiegoMatchs", SanDiegoMatchs);
                    }
                    else if (match == 3)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SanDiegoMatchs", SanDiegoMatchs);
                    }
                    else
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SanDiegoMatchs", SanDiegoMatchs);
                    }
                    break;
                // Austin follows the three-match pattern: match 3 is the final and other numbers
                // above 3 load nothing.
                case "Austin, TX":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("AustinTXMatchs", AustinTXMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("AustinTXMatchs", AustinTXMatchs);
                    }
                    else if (match == 3)
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("AustinTXMatchs", AustinTXMatchs);
                    }
                    break;
                case "Seattle, WA":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SeattleWAMatchs", SeattleWAMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SeattleWAMatchs", SeattleWAMatchs);
                    }
                    else if (match == 3)
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SeattleWAMatchs", SeattleWAMatchs);
                    }
                    break;
                case "San Francisco, CA":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SanFranciscoCAMatchs", SanFranciscoCAMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SanFranciscoCAMatchs", SanFranciscoCAMatchs);
                    }
                    else if (match == 3)
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("SanFranciscoCAMatchs", SanFranciscoCAMatchs);
                    }
                    break;
                case "NYC, NY":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("NYCNYMatchs", NYCNYMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("NYCNYMatchs", NYCNYMatchs);
                    }
                    else if (match == 3)
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("NYCNYMatchs", NYCNYMatchs);
                    }
                    break;
                case "Chicago, IL":
                    BossAct = false;
                    PartidoFinal = false;
                    // Chicago's first three matches show MenuLoading directly before starting the
                    // coroutine, which shows it again. They do not write the count back; only the
                    // final branch saves ChicagoILMatchs.
                    if (match == 1)
                    {
                        MenuLoading.SetActive(true);
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                    }
                    else if (match == 2)
                    {

                        MenuLoading.SetActive(true);
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                    }
                    else if (match == 3)
                    {
                        
                        MenuLoading.SetActive(true);
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                    }
                    else
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("ChicagoILMatchs", ChicagoILMatchs);
                    }
                    break;
                // Huntington Beach and Hermosa Beach follow the four-match pattern with BossAct
                // false.
                case "Huntington Beach, CA":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("HuntingtonBeachCAMatchs", HuntingtonBeachCAMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("HuntingtonBeachCAMatchs", HuntingtonBeachCAMatchs);
                    }
                    else if (match == 3)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("HuntingtonBeachCAMatchs", HuntingtonBeachCAMatchs);
                    }
                    else
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("HuntingtonBeachCAMatchs", HuntingtonBeachCAMatchs);
                    }
                    break;
                case "Hermosa Beach, CA":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("HermosaBeachCAMatchs", HermosaBeachCAMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("HermosaBeachCAMatchs", HermosaBeachCAMatchs);
                    }
                    else if (match == 3)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("HermosaBeachCAMatchs", HermosaBeachCAMatchs);
                    }
                    else
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("HermosaBeachCAMatchs", HermosaBeachCAMatchs);
                    }
                    break;
                case "Manhattan Beach, CA":
                    // Manhattan Beach is the second tournament with BossAct set for all its
                    // matches.
                    BossAct = true;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("ManhattanBeachCAMatchs", ManhattanBeachCAMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("ManhattanBeachCAMatchs", ManhattanBeachCAMatchs);
                    }
                    else if (match == 3)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("ManhattanBeachCAMatchs", ManhattanBeachCAMatchs);
                    }
                    else
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("ManhattanBeachCAMatchs", ManhattanBeachCAMatchs);
                    }
                    break;

                // The first three Copa stages are three-match tournaments, so their match 3 sets
                // PartidoFinal.
                case "Copa Round 1":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaRound1Matchs", CopaRound1Matchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaRound1Matchs", CopaRound1Matchs);
                    }
                    else if (match == 3)
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaRound1Matchs", CopaRound1Matchs);
                    }
                    break;

                case "Copa Round 2":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaRound2Matchs", CopaRound2Matchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaRound2Matchs", CopaRound2Matchs);
                    }
                    else if (match == 3)
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaRound2Matchs", CopaRound2Matchs);
                    }
                    break;

                case "Copa Quarterfinals":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaQuarterfinalsMatchs", CopaQuarterfinalsMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaQuarterfinalsMatchs", CopaQuarterfinalsMatchs);
                    }
                    else if (match == 3)
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaQuarterfinalsMatchs", CopaQuarterfinalsMatchs);
                    }
                    break;


                // Copa Semifinals has four matches, so only the else branch sets PartidoFinal.
                case "Copa Semifinals":
                    BossAct = false;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaSemifinalsMatchs", CopaSemifinalsMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaSemifinalsMatchs", CopaSemifinalsMatchs);
                    }
                    else if (match == 3)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaSemifinalsMatchs", CopaSemifinalsMatchs);
                    }
                    else
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaSemifinalsMatchs", CopaSemifinalsMatchs);
                    }
                    break;


                case "Copa Finals":
                    // Copa Finals sets BossAct for every match and treats any number above 3 as
                    // the final.
                    BossAct = true;
                    PartidoFinal = false;
                    if (match == 1)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaFinalsMatchs", CopaFinalsMatchs);
                    }
                    else if (match == 2)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaFinalsMatchs", CopaFinalsMatchs);
                    }
                    else if (match == 3)
                    {
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaFinalsMatchs", CopaFinalsMatchs);
                    }
                    else
                    {
                        PartidoFinal = true;
                        StartCoroutine(CorutinaMenuLoading(MenuIngame));
                        PlayerPrefs.SetInt("CopaFinalsMatchs", CopaFinalsMatchs);
                    }
                    break;

            }
        }

        /// <summary>
        /// Erases every PlayerPrefs key: money, "torneosdesbloqueados", every unlock count and
        /// "EventoPrimerMatch". The static counters are left untouched. The next RecibiendoDatos
        /// therefore seeds the empty key from the static's last value: a Clearwater counter at 3 in
        /// memory makes the reopened screen start with three unlocked slots.
        /// </summary>
        public void ResetPruebas() {
            PlayerPrefs.DeleteAll(); 
        }
    }
}
