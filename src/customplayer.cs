/*
 * Runs a character customisation and coin shop screen in Unity: the player picks a gender, steps
 * through skins, hair, hats and outfits with arrow methods, and pays coins to unlock items not yet
 * owned. Each step method swaps a texture on a shared material or toggles GameObjects, then checks
 * the selected index against a per-item ownership flag and writes a price into one of four price
 * fields. FinalDesicion sums those prices every frame and chooses between the buy button and a
 * PURCHASED or FREE label. saveChanges either stores the selected indices in PlayerPrefs when the
 * total is zero, or opens a confirmation or insufficient-coins panel; the confirmed purchase goes
 * through SumatorioAndBuySeleccion and buyStore, which deduct coins and set and persist ownership
 * flags. State lives in static fields, and Start must run loadPlayerPrefs before any arrow method
 * so that flags and indices match what was saved.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Volleyball;

/// <summary>
/// Holds the customisation state in static fields, so those values outlive this component and are
/// shared by every instance; loadPlayerPrefs reloads the saved values and zeroes the prices when
/// the screen starts.
/// </summary>
public class customplayer : MonoBehaviour
{
    /// <summary>
    /// Ownership flag for hat index 1: it is 1 after the hat is bought and 0 otherwise. Hats 2 to
    /// 20 are declared with the other flags further down, and both genders read and write the same
    /// hat flags, so a hat bought as male is also owned as female.
    /// </summary>
    public static int hat1 = 0;
	/// <summary>
	/// Category tab last opened through EditPlayer. Starting at skin makes FinalDesicion show FREE
	/// rather than PURCHASED at a zero total, and buyStore uses this value to choose which
	/// category's key ends up in item.
	/// </summary>
	private string categoriaItem = "skin";
	/// <summary>
	/// Key of the item most recently priced or bought, such as hat3 or outfemale7; the change
	/// methods set it when an unowned entry is shown, and buyStore rebuilds it before handing it
	/// on.
	/// </summary>
	private string item;

    /// <summary>
    /// Texture lists are indexed by the skin and outfit selection indices. OutfitFemaleTop is read
    /// with the same index as OutfitFemale, so it needs at least as many entries, and index 0 of
    /// each list is the default look that Borrarprefst restores.
    /// </summary>
    [Header("objetosPersonalizables")]

    public Texture[] SkinMale;
	public Texture[] SkinFemale;
	public Texture[] OutfitMale;
	public Texture[] OutfitFemale;
	public Texture[] OutfitFemaleTop;

	/// <summary>
	/// Hair models, one GameObject per option: the arrow methods hide all of them and activate the
	/// one at the selected index. Index 0 is the default and always costs nothing.
	/// </summary>
	public GameObject[] HairsMale;
	public GameObject[] HairsFemale;

	/// <summary>
	/// Hat models are handled the same way as hairs; hat index 0 is free, and the resets in the
	/// other change methods fall back to it.
	/// </summary>
	public GameObject[] HatsMale;
	public GameObject[] HatsFemale;



	/// <summary>
	/// Materials of the two character models. Selection changes call SetTexture on _MainTex of
	/// these, so every renderer that uses the same material shows the change.
	/// </summary>
	public Material SkinMaterialMale;
	public Material SkinMaterialFemale;
	public Material OutfitMaterialMale;
	public Material OutfitMaterialFemale;
	public Material OutfitMaterialFemaleTop;

    /// <summary>
    /// TextAccess shows *Owned or *Not Owned for the entry on display, CurrentText the coin
    /// balance, TotalBuy the summed price or a status word, and prizeAcepted the confirmation
    /// question.
    /// </summary>
    [Header("BotonesYmenus")]
	public Text TextAccess;
    public Text prizeAcepted;
	public Text CurrentText;
	public Text TotalBuy;

	public Image[] ButtonsCustomEditor;
    /// <summary>
    /// Customization gives SelectPanel either SelectPanel1 or SelectPanel2, and enables
    /// SelectPanelCustom and SelectPanelTraining opposite to the tab that is open.
    /// </summary>
    public Image SelectPanel,SelectPanelCustom,SelectPanelTraining;
    public Sprite SelectPanel1,SelectPanel2;

	/// <summary>
	/// Ownership flags for hats 2 to 20, read from and written to PlayerPrefs keys of the same
	/// names; 1 means owned.
	/// </summary>
	public static int hat2, hat3, hat4, hat5, hat6, hat7, hat8, hat9, hat10, hat11, hat12, hat13, hat14, hat15, hat16, hat17, hat18, hat19, hat20;
	/// <summary>
	/// Female hair flags 1 to 10, then male hair flags 1 to 11; each matches the selection index
	/// with the same number. Index 0 of every category has no flag because it is always free.
	/// </summary>
	public static int hairfemale1, hairfemale2, hairfemale3, hairfemale4, hairfemale5, hairfemale6, hairfemale7, hairfemale8, hairfemale9, hairfemale10;
	public static int hairmale1, hairmale2, hairmale3, hairmale4, hairmale5, hairmale6, hairmale7, hairmale8, hairmale9, hairmale10, hairmale11;
	/// <summary>
	/// Male and female outfit flags 1 to 10, keyed in PlayerPrefs as outmale and outfemale plus the
	/// index.
	/// </summary>
	public static int outmale1, outmale2, outmale3, outmale4, outmale5, outmale6, outmale7, outmale8, outmale9, outmale10;
	public static int outfemale1, outfemale2, outfemale3, outfemale4, outfemale5, outfemale6, outfemale7, outfemale8, outfemale9, outfemale10;

	/// <summary>
	/// Current selection index for each gender and category. Each one indexes the matching texture
	/// or GameObject list, so it must stay below that list's Length. generoFinal is 0 for male and
	/// 1 for female and is stored under the genero key.
	/// </summary>
	public static int cambiadorSkinMale, cambiadorSkinFemale, cambiadorHairMale, cambiadorHairFemale, cambiadorhatMale, cambiadorhatFemale, cambiadorOutfitMale, cambiadorOutfitFemale, generoFinal;
	/// <summary>
	/// Price of the unowned selection in each category, or 0 when the entry on display is owned or
	/// free. TotalPrize is their sum as FinalDesicion computes it, and it is the amount buyStore
	/// charges.
	/// </summary>
	public static int TotalPrize, prizeSkin, prizeHat, prizeOutfit, prizeHair;

	public static string nameItem;

	/// <summary>
	/// tiendacustom.
	/// </summary>
	public GameObject[] ChangeButtonSkin;
	/// <summary>
	/// Arrow-button groups of the four categories: EditPlayer shows one group and hides the other
	/// three, and closeChanges with ok hides all four.
	/// </summary>
	public GameObject[] ChangeButtonHair;
	public GameObject[] ChangeButtonHat;
	public GameObject[] ChangeButtonOutfit;
	/// <summary>
	/// Panels and models switched by the shop flow. BuyCustom is the purchase confirmation,
	/// CurrencyInsufficient the not-enough-coins panel, and buyPromotion the object
	/// CurrentPromotion shows and hides. Outside dialogs, one of playerMale and playerFemale is
	/// visible, chosen by Genero.
	/// </summary>
	public GameObject Editcustompanel, EditTrainingPanel, ButonSave, playerMale, playerFemale, BuyCustom;
	public GameObject CurrencyInsufficient, buyPromotion, SaveButton, buyButton;
	/// <summary>
	/// Gender and tab buttons; the button for the current choice is made non-interactable so it
	/// cannot be pressed again until the other is chosen.
	/// </summary>
	public Button Female, Male, CustomButton, TrainingButton, textCustomButton, TextTrainingButton;

	/// <summary>
	/// Copy of the category last passed to EditPlayer, kept static so other classes can read it.
	/// </summary>
	public static string seccionEdit;
	/// <summary>
	/// Gender switch used by every branch: false selects the male lists, indices and flags, true
	/// the female ones. CambiarGenero keeps it in step with generoFinal.
	/// </summary>
	public static bool Genero;

	// Use this for initialization
	void Start ()
	{
		// Every hair object is hidden first because loadPlayerPrefs only activates the saved index
		// and never deactivates the others.
		for (int i = 0; i < HairsFemale.Length; i++) {
			HairsFemale [i].SetActive (false);
		}
		for (int i = 0; i < HairsMale.Length; i++) {
			HairsMale [i].SetActive (false);
		}

		// Loads the gender, ownership flags and saved selection indices and zeroes the prices. It
		// must run before any arrow method so that prices are checked against the stored flags.
		loadPlayerPrefs ();

		// N0 formats the balance with group separators and no decimals; under an English culture,
		// 12500 shows as 12,500.
		CurrentText.text = CurrencyLogic.CurrentMoney.ToString("N0");

		Debug.Log (StaticsVars.custom.ToString ());
		// StaticsVars.custom chooses which tab opens: true opens the customisation panel, false
		// the training panel.
		if (StaticsVars.custom == true) {
			
			Customization ("Custom");
		} else {
			Customization ("Training");	
		}
	}

	// Update is called once per frame
	void Update ()
	{
		// Recomputes the total and the buy-button or label state every frame, so a price changed
		// by any method shows up within one frame.
		FinalDesicion();
	}

	/// <summary>
	/// Adds the four category prices into TotalPrize, then updates the coin text, the buy button
	/// and the TotalBuy label from that sum.
	/// </summary>
	void FinalDesicion (){
		// Usually only one category carries a price, because each change method zeroes the other
		// pending prices; an unowned hat 2 gives 0 + 100 + 0 + 0 = 100.
		TotalPrize = prizeSkin + prizeHat + prizeOutfit + prizeHair;
		CurrentText.text = CurrencyLogic.CurrentMoney.ToString("N0");

		// When nothing is due, the buy button hides and the label reads PURCHASED, or FREE while
		// the skin tab is open, in the smaller 45-point font.
		if (TotalPrize == 0) {
			buyButton.SetActive (false);
			TotalBuy.text = "PURCHASED";
			if (categoriaItem == "skin") {
				TotalBuy.text = "FREE";
			}
			TotalBuy.fontSize = 45;
			
		} else {
			// A positive total shows the buy button and the number in an 84-point font.
			buyButton.SetActive (true);
			TotalBuy.fontSize = 84;

			TotalBuy.text = TotalPrize.ToString();

		}
	}

	public void BackAndDisablePlayers(){
		
		
	}

	/// <summary>
	/// Switches the visible model and locks the button of the chosen gender: genero 0 selects male,
	/// 1 female. Any other value changes no model or button but is still stored under genero.
	/// </summary>
	public void CambiarGenero(int genero){
		
		generoFinal = genero;



		if (generoFinal == 0){
			Male.interactable = false;
			Female.interactable = true;

			Genero = false; // es male
			// activar sexo humano

			playerMale.SetActive(true);
			playerFemale.SetActive(false);

			// Hiding the female model resets the female selections to index 0 when an unpaid item
			// is pending. Borrarprefst clears all prices either way, so switching gender drops any
			// purchase in progress.
			Borrarprefst ("female");


		}else if (generoFinal == 1){
			
			Male.interactable = true;
			Female.interactable = false;

			// desactivar sexo humano

			Genero = true; // es female
			playerMale.SetActive(false);
			playerFemale.SetActive(true);

			// The same reset for the male side when switching to female.
			Borrarprefst ("male");
		}

		// Stored on every call, including the call from loadPlayerPrefs, so the next start opens
		// on the same gender.
		PlayerPrefs.SetInt("genero", generoFinal);
	}



	/// <summary>
	/// Resets one gender's look to the defaults. With a non-zero TotalPrize it sets the four
	/// selection indices and their PlayerPrefs keys to 0, puts texture 0 on the materials and shows
	/// only hat 0 and hair 0. A gender string other than male or female skips the switch, but the
	/// prices are still cleared and TextAccess reads *Owned.
	/// </summary>
	public void Borrarprefst(string gener){
		
		switch (gener) {

			case "male":
			// The reset runs only while something unpaid is selected; with TotalPrize 0 every
			// current selection is owned and is kept.
			if (TotalPrize > 0) {
				cambiadorHairMale = 0;
				cambiadorSkinMale = 0;
				cambiadorOutfitMale = 0;
				cambiadorhatMale = 0;
				PlayerPrefs.SetInt ("skinprefmale", 0);
				// Reading back the key just written gives 0, so the texture applied below is entry
				// 0.
				cambiadorSkinMale = PlayerPrefs.GetInt ("skinprefmale");
				SkinMaterialMale.SetTexture ("_MainTex", SkinMale [cambiadorSkinMale]);

				PlayerPrefs.SetInt ("outprefmale", 0);
				cambiadorOutfitMale = PlayerPrefs.GetInt ("outprefmale");
				OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);

				PlayerPrefs.SetInt ("hatprefmale", 0);
				for (int i = 0; i < HatsMale.Length; i++) {
					HatsMale [i].SetActive (false);
				}
				// HatsMale and HairsMale each need an entry at index 0, the default shown after
				// the reset.
				HatsMale [0].SetActive (true);

				PlayerPrefs.SetInt ("hairprefmale", 0);
				for (int i = 0; i < HairsMale.Length; i++) {
					HairsMale [i].SetActive (false);
				}
				HairsMale [0].SetActive (true);
			}
			break;
					case "female":
			if (TotalPrize > 0) {

				cambiadorHairFemale = 0;
				cambiadorSkinFemale = 0;
				cambiadorOutfitFemale = 0;
				cambiadorhatFemale = 0;

				PlayerPrefs.SetInt ("skinprefemale", 0);
				cambiadorSkinFemale = PlayerPrefs.GetInt ("skinprefemale");
				SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [cambiadorSkinFemale]);

				PlayerPrefs.SetInt ("outprefemale", 0);
				cambiadorOutfitFemale = PlayerPrefs.GetInt ("outprefemale");
				OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
				// The female outfit uses two textures at the same index, one for each outfit
				// material.
				OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);

				PlayerPrefs.SetInt ("hairprefemale", 0);
				for (int i = 0; i < HairsFemale.Length; i++) {
					HairsFemale [i].SetActive (false);
				}
				HairsFemale [0].SetActive (true);

				PlayerPrefs.SetInt ("hatprefemale", 0);
				for (int i = 0; i < HatsFemale.Length; i++) {
					HatsFemale [i].SetActive (false);
				}
				HatsFemale [0].SetActive (true);
			}
			break;
		}

		// Clearing every price here makes FinalDesicion report a zero total on the next frame.
		TotalPrize = 0;
		prizeSkin = 0;
		prizeHat = 0;
		prizeOutfit = 0;
		prizeHair = 0;
		TextAccess.text = "*Owned";
	}

	/// <summary>
	/// Sets the coin balance to 0, stores it under the current key, resets both genders' selections
	/// through Borrarprefst and loads the MainMenu scene. The ownership flags are not touched here.
	/// </summary>
	public void reset(){
		CurrencyLogic.CurrentMoney = 0;
		PlayerPrefs.SetInt ("current", CurrencyLogic.CurrentMoney);

		Borrarprefst ("female");
		Borrarprefst ("male");
		SceneManager.LoadScene("MainMenu");
	}

	/// <summary>
	/// Restores the saved state in a fixed order: gender first so the right model is shown, then
	/// every ownership flag, then each gender's four selection indices, applied straight to
	/// materials and objects. PlayerPrefs.GetInt returns 0 for a missing key, so a first run gives
	/// male, every default look and nothing owned.
	/// </summary>
	public void loadPlayerPrefs(){
		
		generoFinal = PlayerPrefs.GetInt("genero");
		CambiarGenero (generoFinal);

		// A flag read back as 1 marks that item owned; the change methods compare against exactly
		// 1.
		hat1 = PlayerPrefs.GetInt ("hat1");
		hat2 = PlayerPrefs.GetInt ("hat2");
		hat3 = PlayerPrefs.GetInt ("hat3");
		hat4 = PlayerPrefs.GetInt ("hat4");
		hat5 = PlayerPrefs.GetInt ("hat5");
		hat6 = PlayerPrefs.GetInt ("hat6");
		hat7 = PlayerPrefs.GetInt ("hat7");
		hat8 = PlayerPrefs.GetInt ("hat8");
		hat9 = PlayerPrefs.GetInt ("hat9");
		hat10 = PlayerPrefs.GetInt ("hat10");
		hat11 = PlayerPrefs.GetInt ("hat11");
		hat12 = PlayerPrefs.GetInt ("hat12");
		hat13 = PlayerPrefs.GetInt ("hat13");
		hat14 = PlayerPrefs.GetInt ("hat14");
		hat15 = PlayerPrefs.GetInt ("hat15");
		hat16 = PlayerPrefs.GetInt ("hat16");
		hat17 = PlayerPrefs.GetInt ("hat17");
		hat18 = PlayerPrefs.GetInt ("hat18");
		hat19 = PlayerPrefs.GetInt ("hat19");
		hat20 = PlayerPrefs.GetInt ("hat20");

		hairmale1 = PlayerPrefs.GetInt ("hairmale1");
		hairmale2 = PlayerPrefs.GetInt ("hairmale2");
		hairmale3 = PlayerPrefs.GetInt ("hairmale3");
		hairmale4 = PlayerPrefs.GetInt ("hairmale4");
		hairmale5 = PlayerPrefs.GetInt ("hairmale5");
		hairmale6 = PlayerPrefs.GetInt ("hairmale6");
		hairmale7 = PlayerPrefs.GetInt ("hairmale7");
		hairmale8 = PlayerPrefs.GetInt ("hairmale8");
		hairmale9 = PlayerPrefs.GetInt ("hairmale9");
		hairmale10 = PlayerPrefs.GetInt ("hairmale10");
		hairmale11 = PlayerPrefs.GetInt ("hairmale11");

		hairfemale1 = PlayerPrefs.GetInt ("hairfemale1");
		hairfemale2 = PlayerPrefs.GetInt ("hairfemale2");
		hairfemale3 = PlayerPrefs.GetInt ("hairfemale3");
		hairfemale4 = PlayerPrefs.GetInt ("hairfemale4");
		hairfemale5 = PlayerPrefs.GetInt ("hairfemale5");
		hairfemale6 = PlayerPrefs.GetInt ("hairfemale6");
		hairfemale7 = PlayerPrefs.GetInt ("hairfemale7");
		hairfemale8 = PlayerPrefs.GetInt ("hairfemale8");
		hairfemale9 = PlayerPrefs.GetInt ("hairfemale9");
		hairfemale10 = PlayerPrefs.GetInt ("hairfemale10");

		outmale1 = PlayerPrefs.GetInt ("outmale1");
		outmale2 = PlayerPrefs.GetInt ("outmale2");
		outmale3 = PlayerPrefs.GetInt ("outmale3");
		outmale4 = PlayerPrefs.GetInt ("outmale4");
		outmale5 = PlayerPrefs.GetInt ("outmale5");
		outmale6 = PlayerPrefs.GetInt ("outmale6");
		outmale7 = PlayerPrefs.GetInt ("outmale7");
		outmale8 = PlayerPrefs.GetInt ("outmale8");
		outmale9 = PlayerPrefs.GetInt ("outmale9");
		outmale10 = PlayerPrefs.GetInt ("outmale10");

		outfemale1 = PlayerPrefs.GetInt ("outfemale1");
		outfemale2 = PlayerPrefs.GetInt ("outfemale2");
		outfemale3 = PlayerPrefs.GetInt ("outfemale3");
		outfemale4 = PlayerPrefs.GetInt ("outfemale4");
		outfemale5 = PlayerPrefs.GetInt ("outfemale5");
		outfemale6 = PlayerPrefs.GetInt ("outfemale6");
		outfemale7 = PlayerPrefs.GetInt ("outfemale7");
		outfemale8 = PlayerPrefs.GetInt ("outfemale8");
		outfemale9 = PlayerPrefs.GetInt ("outfemale9");
		outfemale10 = PlayerPrefs.GetInt ("outfemale10");

		// Saved indices are used as array indices with no range check, so they must stay below the
		// lengths of the lists assigned in the scene.
		cambiadorHairMale = PlayerPrefs.GetInt ("hairprefmale");
		cambiadorhatMale = PlayerPrefs.GetInt ("hatprefmale");
		cambiadorSkinMale = PlayerPrefs.GetInt ("skinprefmale");
		cambiadorOutfitMale = PlayerPrefs.GetInt ("outprefmale");
		SkinMaterialMale.SetTexture ("_MainTex", SkinMale [cambiadorSkinMale]);
		OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);
		// Only the saved hat and hair are activated. Hairs were hidden in Start beforehand, while
		// the hat objects keep whatever active state they already had.
		HatsMale [cambiadorhatMale].SetActive (true);
		HairsMale [cambiadorHairMale].SetActive (true);

		cambiadorhatFemale = PlayerPrefs.GetInt ("hatprefemale");
		cambiadorSkinFemale = PlayerPrefs.GetInt ("skinprefemale");
		cambiadorHairFemale = PlayerPrefs.GetInt ("hairprefemale");
		cambiadorOutfitFemale = PlayerPrefs.GetInt ("outprefemale");
		HatsFemale [cambiadorhatFemale].SetActive (true);
		HairsFemale [cambiadorHairFemale].SetActive (true);
		SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [cambiadorSkinFemale]);
		OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
		OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);

		// Saved selections are owned, so the screen starts with nothing to pay, even if an earlier
		// visit left a price in these static fields.
		TotalPrize = 0;
		prizeSkin = 0;
		prizeHat = 0;
		prizeOutfit = 0;
		prizeHair = 0;
	}

	/// <summary>
	/// Stores and reapplies the current gender's four selection indices, but only when TotalPrize
	/// is 0, so an unpaid item is never saved; while a price is pending it does nothing.
	/// </summary>
	public void saveChangesAndClose(){
		if (TotalPrize == 0) {

			if (Genero == false) {
				
				// Each SetInt followed by GetInt on the same key leaves the index unchanged. The
				// point of the pair is the write, which loadPlayerPrefs reads on the next start.
				PlayerPrefs.SetInt ("hairprefmale", cambiadorHairMale);
				cambiadorHairMale = PlayerPrefs.GetInt ("hairprefmale");
				PlayerPrefs.SetInt ("hatprefmale", cambiadorhatMale);
				cambiadorhatMale = PlayerPrefs.GetInt ("hatprefmale");
				PlayerPrefs.SetInt ("skinprefmale", cambiadorSkinMale);
				cambiadorSkinMale = PlayerPrefs.GetInt ("skinprefmale");
				SkinMaterialMale.SetTexture ("_MainTex", SkinMale [cambiadorSkinMale]);
				PlayerPrefs.SetInt ("outprefmale", cambiadorOutfitMale);
				cambiadorOutfitMale = PlayerPrefs.GetInt ("outprefmale");
				OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);
				// Activating the saved hat and hair keeps them visible, since the change methods
				// already left every other entry hidden.
				HatsMale [cambiadorhatMale].SetActive (true);
				HairsMale [cambiadorHairMale].SetActive (true);

			} else {

				PlayerPrefs.SetInt ("hairprefemale", cambiadorHairFemale);
				cambiadorHairFemale = PlayerPrefs.GetInt ("hairprefemale");
				PlayerPrefs.SetInt ("hatprefemale", cambiadorhatFemale);
				cambiadorhatFemale = PlayerPrefs.GetInt ("hatprefemale");
				PlayerPrefs.SetInt ("skinprefemale", cambiadorSkinFemale);
				cambiadorSkinFemale = PlayerPrefs.GetInt ("skinprefemale");
				SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [cambiadorSkinFemale]);
				PlayerPrefs.SetInt ("outprefemale", cambiadorOutfitFemale);
				cambiadorOutfitFemale = PlayerPrefs.GetInt ("outprefemale");
				OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
				OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
				HatsFemale [cambiadorhatFemale].SetActive (true);
				HairsFemale [cambiadorHairFemale].SetActive (true);
			}

		}



	}

	/// <summary>
	/// Entry point for the save or buy action. With nothing to pay it stores the selection like
	/// saveChangesAndClose, without reactivating hats and hairs. Otherwise it opens the
	/// confirmation panel when the balance covers TotalPrize, or the insufficient-coins panel when
	/// it does not.
	/// </summary>
	public void saveChanges(){
		if (TotalPrize == 0) {

			if (Genero == false) {

				PlayerPrefs.SetInt ("hairprefmale", cambiadorHairMale);
				cambiadorHairMale = PlayerPrefs.GetInt ("hairprefmale");
				PlayerPrefs.SetInt ("hatprefmale", cambiadorhatMale);
				cambiadorhatMale = PlayerPrefs.GetInt ("hatprefmale");
				PlayerPrefs.SetInt ("skinprefmale", cambiadorSkinMale);
				cambiadorSkinMale = PlayerPrefs.GetInt ("skinprefmale");
				// Only the skin is reapplied here; the hat, hair and outfit on display were
				// already set by the change methods.
				SkinMaterialMale.SetTexture ("_MainTex", SkinMale [cambiadorSkinMale]);
				PlayerPrefs.SetInt ("outprefmale", cambiadorOutfitMale);
				cambiadorOutfitMale = PlayerPrefs.GetInt ("outprefmale");

			} else {

				PlayerPrefs.SetInt ("hairprefemale", cambiadorHairFemale);
				cambiadorHairFemale = PlayerPrefs.GetInt ("hairprefemale");
				PlayerPrefs.SetInt ("hatprefemale", cambiadorhatFemale);
				cambiadorhatFemale = PlayerPrefs.GetInt ("hatprefemale");
				PlayerPrefs.SetInt ("skinprefemale", cambiadorSkinFemale);
				cambiadorSkinFemale = PlayerPrefs.GetInt ("skinprefemale");
				SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [cambiadorSkinFemale]);
				PlayerPrefs.SetInt ("outprefemale", cambiadorOutfitFemale);
				cambiadorOutfitFemale = PlayerPrefs.GetInt ("outprefemale");
			}


		} else if (CurrencyLogic.CurrentMoney >= TotalPrize ){
			// With TotalPrize 230, the text reads Confirm purchase for, then a line break, then
			// 230 Coins?
			prizeAcepted.text = "Confirm purchase for\n "+ TotalPrize + " Coins?";
			// Both models are hidden while a dialog is open; closeChanges, buyStore and
			// CurrentPromotion with acepted show the right one again.
			playerMale.SetActive(false);
			playerFemale.SetActive(false);
			BuyCustom.SetActive (true);										// confirmar compra.
		
		}else {
			// The balance is below TotalPrize, so the confirmation panel stays closed.
			playerMale.SetActive(false);
			playerFemale.SetActive(false);
			CurrencyInsufficient.SetActive(true); 							// sin dinero suficiente.

		}

	}

	/// <summary>
	/// Closes the purchase dialog. With ok it also closes the edit panel and hides every category's
	/// arrow buttons; with cancel it only closes the dialog. Both show the model for the current
	/// gender and hide the insufficient-coins panel, and any other string does nothing. Neither
	/// case charges coins; buyStore does that.
	/// </summary>
	public void closeChanges(string resultadocompra){
		switch (resultadocompra) {

			case "ok": // ok compra
			// oquitar desabilitaciones.
			Editcustompanel.SetActive(false);
			BuyCustom.SetActive(false);
			if (Genero == false) {
				playerMale.SetActive(true);
				playerFemale.SetActive(false);
			}else {
				playerMale.SetActive(false);
				playerFemale.SetActive(true);
			}

			CurrencyInsufficient.SetActive(false);

			// desabilitar botones
			for (int i = 0; i < ChangeButtonSkin.Length; i++) {
				// Every arrow group is hidden so the selection cannot change while the edit panel
				// is closed; EditPlayer shows a group again.
				ChangeButtonSkin [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonOutfit.Length; i++) {
				ChangeButtonOutfit [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonHair.Length; i++) {
				ChangeButtonHair [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonHat.Length; i++) {
				ChangeButtonHat [i].SetActive (false);
			}

				break;
			case "cancel": // cancel compra
				BuyCustom.SetActive(false);
				if (Genero == false) {
					playerMale.SetActive(true);
					playerFemale.SetActive(false);
				}else {
					playerMale.SetActive(false);
					playerFemale.SetActive(true);
				}
				CurrencyInsufficient.SetActive(false);
				break;
		}


	}


	/// <summary>
	/// Buys everything pending by charging the current TotalPrize.
	/// </summary>
	public void SumatorioAndBuySeleccion ()
	{
		
		buyStore (TotalPrize);
	}

	/// <summary>
	/// Charges prizeItem if the balance covers it: the balance is reduced and stored under current,
	/// and each non-zero selection index of the current gender in hat, hair and outfit is marked
	/// owned, in its static flag and its PlayerPrefs key. Skins have no flags. Then every price is
	/// cleared, the item key is handed on and the save button replaces the buy button. Without
	/// enough coins, only the insufficient-coins panel opens.
	/// </summary>
	void buyStore (int prizeItem)
	{

		Debug.Log("aca");
		// An equal amount is enough: 200 coins buy a 200-coin item and leave 0.
		if (CurrencyLogic.CurrentMoney >= prizeItem) {

			// Example: a balance of 500 and a TotalPrize of 230 leave 270, which is stored and
			// then read back into CurrentMoney.
			CurrencyLogic.CurrentMoney -= prizeItem;
			PlayerPrefs.SetInt ("current", CurrencyLogic.CurrentMoney);
			CurrencyLogic.CurrentMoney = PlayerPrefs.GetInt("current");

			// Male branch. Each if tests one category's current index, and several can match, so
			// the hat, hair and outfit selected at the same time are all marked owned; an already
			// owned one is simply set to 1 again.
			if (Genero == false) {

				// Hat flags are shared, so these are the same hat keys that the female branch
				// sets.
				if (cambiadorhatMale == 1) {
					hat1 = 1;
					PlayerPrefs.SetInt ("hat1", hat1);
					hat1 = PlayerPrefs.GetInt ("hat1");
					item = "hat1";
				}
				if (cambiadorhatMale == 2) {
					
					Debug.Log("En el dos hat");
					Debug.Log(cambiadorHairMale);
					Debug.Log(cambiadorhatMale);
					Debug.Log(cambiadorOutfitMale);
					hat2 = 1;
					PlayerPrefs.SetInt ("hat2", hat2);
					hat2 = PlayerPrefs.GetInt ("hat2");
					item = "hat2";
				}
				if (cambiadorhatMale == 3) {
					Debug.Log("el 3 de sombreros");
					hat3 = 1;
					PlayerPrefs.SetInt ("hat3", hat3);
					hat3 = PlayerPrefs.GetInt ("hat3");
					item = "hat3";
				}
				if (cambiadorhatMale == 4) {
					hat4 = 1;
					PlayerPrefs.SetInt ("hat4", hat4);
					hat4 = PlayerPrefs.GetInt ("hat4");
					item = "hat4";
				}
				if (cambiadorhatMale == 5) {
					hat5 = 1;
					PlayerPrefs.SetInt ("hat5", hat5);
					hat5 = PlayerPrefs.GetInt ("hat5");
					item = "hat5";
				}
				if (cambiadorhatMale == 6) {
					hat6 = 1;
					PlayerPrefs.SetInt ("hat6", hat6);
					hat6 = PlayerPrefs.GetInt ("hat6");
					item = "hat6";
				}
				if (cambiadorhatMale == 7) {
					hat7 = 1;
					PlayerPrefs.SetInt ("hat7", hat7);
					hat7 = PlayerPrefs.GetInt ("hat7");
					item = "hat7";
				}
				if (cambiadorhatMale == 8) {
					hat8 = 1;
					PlayerPrefs.SetInt ("hat8", hat8);
					hat8 = PlayerPrefs.GetInt ("hat8");
					item = "hat8";
				}
				if (cambiadorhatMale == 9) {
					hat9 = 1;
					PlayerPrefs.SetInt ("hat9", hat9);
					hat9 = PlayerPrefs.GetInt ("hat9");
					item = "hat9";
				}
				if (cambiadorhatMale == 10) {
					hat10 = 1;
					PlayerPrefs.SetInt ("hat10", hat10);
					hat10 = PlayerPrefs.GetInt ("hat10");
					item = "hat10";
				}
				if (cambiadorhatMale == 11) {
					hat11 = 1;
					PlayerPrefs.SetInt ("hat11", hat11);
					hat11 = PlayerPrefs.GetInt ("hat11");
					item = "hat11";
				}
				if (cambiadorhatMale == 12) {
					hat12 = 1;
					PlayerPrefs.SetInt ("hat12", hat12);
					hat12 = PlayerPrefs.GetInt ("hat12");
					item = "hat12";
				}
				if (cambiadorhatMale == 13) {
					hat13 = 1;
					PlayerPrefs.SetInt ("hat13", hat13);
					hat13 = PlayerPrefs.GetInt ("hat13");
					item = "hat13";
				}
				if (cambiadorhatMale == 14) {
					hat14 = 1;
					PlayerPrefs.SetInt ("hat14", hat14);
					hat14 = PlayerPrefs.GetInt ("hat14");
					item = "hat14";
				}
				if (cambiadorhatMale == 15) {
					hat15 = 1;
					PlayerPrefs.SetInt ("hat15", hat15);
					hat15 = PlayerPrefs.GetInt ("hat15");
					item = "hat15";
				}
				if (cambiadorhatMale == 16) {
					hat16 = 1;
					PlayerPrefs.SetInt ("hat16", hat16);
					hat16 = PlayerPrefs.GetInt ("hat16");
					item = "hat16";
				}
				if (cambiadorhatMale == 17) {
					hat17 = 1;
					PlayerPrefs.SetInt ("hat17", hat17);
					hat17 = PlayerPrefs.GetInt ("hat17");
					item = "hat17";
				}
				if (cambiadorhatMale == 18) {
					hat18 = 1;
					PlayerPrefs.SetInt ("hat18", hat18);
					hat18 = PlayerPrefs.GetInt ("hat18");
					item = "hat18";
				}
				if (cambiadorhatMale == 19) {
					hat19 = 1;
					PlayerPrefs.SetInt ("hat19", hat19);
					hat19 = PlayerPrefs.GetInt ("hat19");
					item = "hat19";
				}
				if (cambiadorhatMale == 20) {
					hat20 = 1;
					PlayerPrefs.SetInt ("hat20", hat20);
					hat20 = PlayerPrefs.GetInt ("hat20");
					item = "hat20";
				}

				// Male hair indices 1 to 11 map to the keys hairmale1 to hairmale11.
				if (cambiadorHairMale == 1) {
					hairmale1 = 1;
					PlayerPrefs.SetInt ("hairmale1", hairmale1);
					hairmale1 = PlayerPrefs.GetInt ("hairmale1");
					item = "hairmale1";
				}
				if (cambiadorHairMale == 2) {
					hairmale2 = 1;
					PlayerPrefs.SetInt ("hairmale2", hairmale2);
					hairmale2 = PlayerPrefs.GetInt ("hairmale2");
					item = "hairmale2";
				}
				if (cambiadorHairMale == 3) {
					hairmale3 = 1;
					PlayerPrefs.SetInt ("hairmale3", hairmale3);
					hairmale3 = PlayerPrefs.GetInt ("hairmale3");
					item = "hairmale3";
				}
				if (cambiadorHairMale == 4) {
					hairmale4 = 1;
					PlayerPrefs.SetInt ("hairmale4", hairmale4);
					hairmale4 = PlayerPrefs.GetInt ("hairmale4");
					item = "hairmale4";
				}
				if (cambiadorHairMale == 5) {
					hairmale5 = 1;
					PlayerPrefs.SetInt ("hairmale5", hairmale5);
					hairmale5 = PlayerPrefs.GetInt ("hairmale5");
					item = "hairmale5";
				}
				if (cambiadorHairMale == 6) {
					hairmale6 = 1;
					PlayerPrefs.SetInt ("hairmale6", hairmale6);
					hairmale6 = PlayerPrefs.GetInt ("hairmale6");
					item = "hairmale6";
				}
				if (cambiadorHairMale == 7) {
					hairmale7 = 1;
					PlayerPrefs.SetInt ("hairmale7", hairmale7);
					hairmale7 = PlayerPrefs.GetInt ("hairmale7");
					item = "hairmale7";
				}
				if (cambiadorHairMale == 8) {
					hairmale8 = 1;
					PlayerPrefs.SetInt ("hairmale8", hairmale8);
					hairmale8 = PlayerPrefs.GetInt ("hairmale8");
					item = "hairmale8";
				}
				if (cambiadorHairMale == 9) {
					hairmale9 = 1;
					PlayerPrefs.SetInt ("hairmale9", hairmale9);
					hairmale9 = PlayerPrefs.GetInt ("hairmale9");
					item = "hairmale9";
				}
				if (cambiadorHairMale == 10) {
					hairmale10 = 1;
					PlayerPrefs.SetInt ("hairmale10", hairmale10);
					hairmale10 = PlayerPrefs.GetInt ("hairmale10");
					item = "hairmale10";
				}
				if (cambiadorHairMale == 11) {
					hairmale11 = 1;
					PlayerPrefs.SetInt ("hairmale11", hairmale11);
					hairmale11 = PlayerPrefs.GetInt ("hairmale11");
					item = "hairmale11";
				}

				// Male outfit indices 1 to 10 map to the keys outmale1 to outmale10.
				if (cambiadorOutfitMale == 1) {
					outmale1 = 1;
					PlayerPrefs.SetInt ("outmale1", outmale1);
					outmale1 = PlayerPrefs.GetInt ("outmale1");
					item = "outmale1";
				}
				if (cambiadorOutfitMale == 2) {
					Debug.Log("En el dos out");
					outmale2 = 1;
					PlayerPrefs.SetInt ("outmale2", outmale2);
					outmale2 = PlayerPrefs.GetInt ("outmale2");
					item = "outmale2";
				}
				if (cambiadorOutfitMale == 3) {
					outmale3 = 1;
					PlayerPrefs.SetInt ("outmale3", outmale3);
					outmale3 = PlayerPrefs.GetInt ("outmale3");
					item = "outmale3";
				}
				if (cambiadorOutfitMale == 4) {
					outmale4 = 1;
					PlayerPrefs.SetInt ("outmale4", outmale4);
					outmale4 = PlayerPrefs.GetInt ("outmale4");
					item = "outmale4";
				}
				if (cambiadorOutfitMale == 5) {
					outmale5 = 1;
					PlayerPrefs.SetInt ("outmale5", outmale5);
					outmale5 = PlayerPrefs.GetInt ("outmale5");
					item = "outmale5";
				}
				if (cambiadorOutfitMale == 6) {
					outmale6 = 1;
					PlayerPrefs.SetInt ("outmale6", outmale6);
					outmale6 = PlayerPrefs.GetInt ("outmale6");
					item = "outmale6";
				}
				if (cambiadorOutfitMale == 7) {
					outmale7 = 1;
					PlayerPrefs.SetInt ("outmale7", outmale7);
					outmale7 = PlayerPrefs.GetInt ("outmale7");
					item = "outmale7";
				}
				if (cambiadorOutfitMale == 8) {
					outmale8 = 1;
					PlayerPrefs.SetInt ("outmale8", outmale8);
					outmale8 = PlayerPrefs.GetInt ("outmale8");
					item = "outmale8";
				}
				if (cambiadorOutfitMale == 9) {
					outmale9 = 1;
					PlayerPrefs.SetInt ("outmale9", outmale9);
					outmale9 = PlayerPrefs.GetInt ("outmale9");
					item = "outmale9";
				}
				if (cambiadorOutfitMale == 10) {
					outmale10 = 1;
					PlayerPrefs.SetInt ("outmale10", outmale10);
					outmale10 = PlayerPrefs.GetInt ("outmale10");
					item = "outmale10";
				}
				// The open tab decides the final item key over whatever the ifs above left in it.
				// With the hair tab open and male hair index 4 selected, item becomes hairmale4
				// even if a hat was also flagged.
				if (categoriaItem == "hair") {
					item = "hairmale" + cambiadorHairMale;
				}
				if (categoriaItem == "hat") {
					item = "hat" + cambiadorhatMale;
				}
				if (categoriaItem == "outfit") {
					item = "outmale" + cambiadorOutfitMale;
				}

				// The male model is shown again after the dialog hid both.
				playerMale.SetActive (true);
				playerFemale.SetActive (false);


			} else {

				// The female branch mirrors the male one with the female indices; hats still use
				// the shared hat flags.
				if (cambiadorhatFemale == 1) {
					hat1 = 1;
					PlayerPrefs.SetInt ("hat1", hat1);
					hat1 = PlayerPrefs.GetInt ("hat1");
					item = "hat1";
				}
				if (cambiadorhatFemale == 2) {
					hat2 = 1;
					PlayerPrefs.SetInt ("hat2", hat2);
					hat2 = PlayerPrefs.GetInt ("hat2");
					item = "hat2";
				}
				if (cambiadorhatFemale == 3) {
					hat3 = 1;
					PlayerPrefs.SetInt ("hat3", hat3);
					hat3 = PlayerPrefs.GetInt ("hat3");
					item = "hat3";
				}
				if (cambiadorhatFemale == 4) {
					hat4 = 1;
					PlayerPrefs.SetInt ("hat4", hat4);
					hat4 = PlayerPrefs.GetInt ("hat4");
					item = "hat4";
				}
				if (cambiadorhatFemale == 5) {
					hat5 = 1;
					PlayerPrefs.SetInt ("hat5", hat5);
					hat5 = PlayerPrefs.GetInt ("hat5");
					item = "hat5";
				}
				if (cambiadorhatFemale == 6) {
					hat6 = 1;
					PlayerPrefs.SetInt ("hat6", hat6);
					hat6 = PlayerPrefs.GetInt ("hat6");
					item = "hat6";
				}
				if (cambiadorhatFemale == 7) {
					hat7 = 1;
					PlayerPrefs.SetInt ("hat7", hat7);
					hat7 = PlayerPrefs.GetInt ("hat7");
					item = "hat7";
				}
				if (cambiadorhatFemale == 8) {
					hat8 = 1;
					PlayerPrefs.SetInt ("hat8", hat8);
					hat8 = PlayerPrefs.GetInt ("hat8");
					item = "hat8";
				}
				if (cambiadorhatFemale == 9) {
					hat9 = 1;
					PlayerPrefs.SetInt ("hat9", hat9);
					hat9 = PlayerPrefs.GetInt ("hat9");
					item = "hat9";
				}
				if (cambiadorhatFemale == 10) {
					hat10 = 1;
					PlayerPrefs.SetInt ("hat10", hat10);
					hat10 = PlayerPrefs.GetInt ("hat10");
					item = "hat10";
				}
				if (cambiadorhatFemale == 11) {
					hat11 = 1;
					PlayerPrefs.SetInt ("hat11", hat11);
					hat11 = PlayerPrefs.GetInt ("hat11");
					item = "hat11";
				}
				if (cambiadorhatFemale == 12) {
					hat12 = 1;
					PlayerPrefs.SetInt ("hat12", hat12);
					hat12 = PlayerPrefs.GetInt ("hat12");
					item = "hat12";
				}
				if (cambiadorhatFemale == 13) {
					hat13 = 1;
					PlayerPrefs.SetInt ("hat13", hat13);
					hat13 = PlayerPrefs.GetInt ("hat13");
					item = "hat13";
				}
				if (cambiadorhatFemale == 14) {
					hat14 = 1;
					PlayerPrefs.SetInt ("hat14", hat14);
					hat14 = PlayerPrefs.GetInt ("hat14");
					item = "hat14";
				}
				if (cambiadorhatFemale == 15) {
					hat15 = 1;
					PlayerPrefs.SetInt ("hat15", hat15);
					hat15 = PlayerPrefs.GetInt ("hat15");
					item = "hat15";
				}
				if (cambiadorhatFemale == 16) {
					hat16 = 1;
					PlayerPrefs.SetInt ("hat16", hat16);
					hat16 = PlayerPrefs.GetInt ("hat16");
					item = "hat16";
				}
				if (cambiadorhatFemale == 17) {
					hat17 = 1;
					PlayerPrefs.SetInt ("hat17", hat17);
					hat17 = PlayerPrefs.GetInt ("hat17");
					item = "hat17";
				}
				if (cambiadorhatFemale == 18) {
					hat18 = 1;
					PlayerPrefs.SetInt ("hat18", hat18);
					hat18 = PlayerPrefs.GetInt ("hat18");
					item = "hat18";
				}
				if (cambiadorhatFemale == 19) {
					hat19 = 1;
					PlayerPrefs.SetInt ("hat19", hat19);
					hat19 = PlayerPrefs.GetInt ("hat19");
					item = "hat19";
				}
				if (cambiadorhatFemale == 20) {
					hat20 = 1;
					PlayerPrefs.SetInt ("hat20", hat20);
					hat20 = PlayerPrefs.GetInt ("hat20");
					item = "hat20";
				}

				if (cambiadorHairFemale == 1) {
					hairfemale1 = 1;
					PlayerPrefs.SetInt ("hairfemale1", hairfemale1);
					hairfemale1 = PlayerPrefs.GetInt ("hairfemale1");
					item = "hairfemale1";
				}
				if (cambiadorHairFemale == 2) {
					hairfemale2 = 1;
					PlayerPrefs.SetInt ("hairfemale2", hairfemale2);
					hairfemale2 = PlayerPrefs.GetInt ("hairfemale2");
					item = "hairfemale2";
				}
				if (cambiadorHairFemale == 3) {
					hairfemale3 = 1;
					PlayerPrefs.SetInt ("hairfemale3", hairfemale3);
					hairfemale3 = PlayerPrefs.GetInt ("hairfemale3");
					item = "hairfemale3";
				}
				if (cambiadorHairFemale == 4) {
					hairfemale4 = 1;
					PlayerPrefs.SetInt ("hairfemale4", hairfemale4);
					hairfemale4 = PlayerPrefs.GetInt ("hairfemale4");
					item = "hairfemale4";
				}
				if (cambiadorHairFemale == 5) {
					hairfemale5 = 1;
					PlayerPrefs.SetInt ("hairfemale5", hairfemale5);
					hairfemale5 = PlayerPrefs.GetInt ("hairfemale5");
					item = "hairfemale5";
				}
				if (cambiadorHairFemale == 6) {
					hairfemale6 = 1;
					PlayerPrefs.SetInt ("hairfemale6", hairfemale6);
					hairfemale6 = PlayerPrefs.GetInt ("hairfemale6");
					item = "hairfemale6";
				}
				if (cambiadorHairFemale == 7) {
					hairfemale7 = 1;
					PlayerPrefs.SetInt ("hairfemale7", hairfemale7);
					hairfemale7 = PlayerPrefs.GetInt ("hairfemale7");
					item = "hairfemale7";
				}
				if (cambiadorHairFemale == 8) {
					hairfemale8 = 1;
					PlayerPrefs.SetInt ("hairfemale8", hairfemale8);
					hairfemale8 = PlayerPrefs.GetInt ("hairfemale8");
					item = "hairfemale8";
				}
				if (cambiadorHairFemale == 9) {
					hairfemale9 = 1;
					PlayerPrefs.SetInt ("hairfemale9", hairfemale9);
					hairfemale9 = PlayerPrefs.GetInt ("hairfemale9");
					item = "hairfemale9";
				}
				if (cambiadorHairFemale == 10) {
					hairfemale10 = 1;
					PlayerPrefs.SetInt ("hairfemale10", hairfemale10);
					hairfemale10 = PlayerPrefs.GetInt ("hairfemale10");
					item = "hairfemale10";
				}

				if (cambiadorOutfitFemale == 1) {
					outfemale1 = 1;
					PlayerPrefs.SetInt ("outfemale1", outfemale1);
					outfemale1 = PlayerPrefs.GetInt ("outfemale1");
					item = "outfemale1";
				}
				if (cambiadorOutfitFemale == 2) {
					outfemale2 = 1;
					PlayerPrefs.SetInt ("outfemale2", outfemale2);
					outfemale2 = PlayerPrefs.GetInt ("outfemale2");
					item = "outfemale2";
				}
				if (cambiadorOutfitFemale == 3) {
					outfemale3 = 1;
					PlayerPrefs.SetInt ("outfemale3", outfemale3);
					outfemale3 = PlayerPrefs.GetInt ("outfemale3");
					item = "outfemale3";
				}
				if (cambiadorOutfitFemale == 4) {
					outfemale4 = 1;
					PlayerPrefs.SetInt ("outfemale4", outfemale4);
					outfemale4 = PlayerPrefs.GetInt ("outfemale4");
					item = "outfemale4";
				}
				if (cambiadorOutfitFemale == 5) {
					outfemale5 = 1;
					PlayerPrefs.SetInt ("outfemale5", outfemale5);
					outfemale5 = PlayerPrefs.GetInt ("outfemale5");
					item = "outfemale5";
				}
				if (cambiadorOutfitFemale == 6) {
					outfemale6 = 1;
					PlayerPrefs.SetInt ("outfemale6", outfemale6);
					outfemale6 = PlayerPrefs.GetInt ("outfemale6");
					item = "outfemale6";
				}
				if (cambiadorOutfitFemale == 7) {
					outfemale7 = 1;
					PlayerPrefs.SetInt ("outfemale7", outfemale7);
					outfemale7 = PlayerPrefs.GetInt ("outfemale7");
					item = "outfemale7";
				}
				if (cambiadorOutfitFemale == 8) {
					outfemale8 = 1;
					PlayerPrefs.SetInt ("outfemale8", outfemale8);
					outfemale8 = PlayerPrefs.GetInt ("outfemale8");
					item = "outfemale8";
				}
				if (cambiadorOutfitFemale == 9) {
					outfemale9 = 1;
					PlayerPrefs.SetInt ("outfemale9", outfemale9);
					outfemale9 = PlayerPrefs.GetInt ("outfemale9");
					item = "outfemale9";
				}
				if (cambiadorOutfitFemale == 10) {
					outfemale10 = 1;
					PlayerPrefs.SetInt ("outfemale10", outfemale10);
					outfemale10 = PlayerPrefs.GetInt ("outfemale10");
					item = "outfemale10";
				}
				// The same tab-based override for the female keys; for example, outfit index 7 on
				// the outfit tab gives outfemale7.
				if (categoriaItem == "hair") {
					item = "hairfemale" + cambiadorHairFemale;
				}
				if (categoriaItem == "hat") {
					item = "hat" + cambiadorhatFemale;
				}
				if (categoriaItem == "outfit") {
					item = "outfemale" + cambiadorOutfitFemale;
				}
				playerMale.SetActive (false);
				playerFemale.SetActive (true);
			}
			// Everything selected is now owned, so the prices go to 0 and FinalDesicion switches
			// to the zero-total state on the next frame.
			TotalPrize = 0;
			prizeSkin = 0;
			prizeHat = 0;
			prizeOutfit = 0;
			prizeHair = 0;
			TextAccess.text = "*Owned";

			Debug.Log(item);
			// Passes the final item key to a static field of another class, then calls that
			// class's SelectItem.
			kochavaManager.myItem = item;
			kochavaManager.SelectItem();

			BuyCustom.SetActive (false);
			CurrencyInsufficient.SetActive (false);
			buyButton.SetActive(false);
			// The save button replaces the buy button now that the total is zero.
			SaveButton.SetActive (true);
			// This text is written without N0, but FinalDesicion rewrites it with N0 on the next
			// frame.
			CurrentText.text = CurrencyLogic.CurrentMoney.ToString();



		}else{
			CurrencyInsufficient.SetActive (true); 							// no tiene dinero suficiente.
		}

	}

	/// <summary>
	/// Opens one category tab: the category goes into categoriaItem and seccionEdit, and only that
	/// category's arrow buttons are shown. It handles skin, hair, hat and outfit; any other string
	/// still overwrites categoriaItem but leaves the buttons as they were.
	/// </summary>
	public void EditPlayer (string charac) {
		categoriaItem = charac;
		if (charac == "skin") {

			seccionEdit = charac;
			for (int i = 0; i < ChangeButtonSkin.Length; i++) {
				ChangeButtonSkin [i].SetActive (true);
			}
			for (int i = 0; i < ChangeButtonOutfit.Length; i++) {
				ChangeButtonOutfit [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonHair.Length; i++) {
				ChangeButtonHair [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonHat.Length; i++) {
				ChangeButtonHat [i].SetActive (false);
			}

		} else if (charac == "hair") {

			seccionEdit = charac;
			for (int i = 0; i < ChangeButtonSkin.Length; i++) {
				ChangeButtonSkin [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonOutfit.Length; i++) {
				ChangeButtonOutfit [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonHair.Length; i++) {
				ChangeButtonHair [i].SetActive (true);
			}
			for (int i = 0; i < ChangeButtonHat.Length; i++) {
				ChangeButtonHat [i].SetActive (false);
			}

		} else if (charac == "hat") {

			seccionEdit = charac;
			for (int i = 0; i < ButtonsCustomEditor.Length; i++) {
				
			}
			for (int i = 0; i < ChangeButtonSkin.Length; i++) {
				ChangeButtonSkin [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonOutfit.Length; i++) {
				ChangeButtonOutfit [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonHair.Length; i++) {
				ChangeButtonHair [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonHat.Length; i++) {
				ChangeButtonHat [i].SetActive (true);
			}

		} else if (charac == "outfit") {

			seccionEdit = charac;
			for (int i = 0; i < ChangeButtonSkin.Length; i++) {
				ChangeButtonSkin [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonOutfit.Length; i++) {
				ChangeButtonOutfit [i].SetActive (true);
			}
			for (int i = 0; i < ChangeButtonHair.Length; i++) {
				ChangeButtonHair [i].SetActive (false);
			}
			for (int i = 0; i < ChangeButtonHat.Length; i++) {
				ChangeButtonHat [i].SetActive (false);
			}

		}

	}


	/// <summary>
	/// Steps the current gender's hair index back when pos is false and forward when it is true,
	/// wrapping at both ends, and shows the matching hair object. It then sets prizeHair from the
	/// price table and ownership flag, cancels any pending hat or outfit purchase, and removes hats
	/// while a non-default hair is chosen.
	/// </summary>
	public void changeHair(bool pos){
		
		bool posmas = true;
		if (pos == false) {
			if (Genero == false) {
				// Going back wraps around: with 12 male hairs, index 0 moves to 11, while index 5
				// moves to 4.
				if (cambiadorHairMale == 0) {
					cambiadorHairMale = HairsMale.Length - 1;
				} else {
					cambiadorHairMale = cambiadorHairMale - 1;
				}

				int oldvalue = cambiadorHairMale;
				if (oldvalue == cambiadorHairMale) {
					// All hairs are hidden before the new one is shown, so a single hair stays
					// visible.
					for (int i = 0; i < HairsMale.Length; i++) {
						HairsMale [i].SetActive (false);
					}
					HairsMale [oldvalue].SetActive (true);
				}

			} else {
				if (cambiadorHairFemale == 0) {
					cambiadorHairFemale = HairsFemale.Length - 1;
				} else {
					cambiadorHairFemale = cambiadorHairFemale - 1;
				}

				int oldvalue = cambiadorHairFemale;
				if (oldvalue == cambiadorHairFemale) {
					for (int i = 0; i < HairsFemale.Length; i++) {
						HairsFemale [i].SetActive (false);
					}
					HairsFemale [oldvalue].SetActive (true);
				}
			}

		} else if (pos == posmas) {
			if (Genero == false) {

				// Going forward wraps around: with 12 male hairs, index 11 moves to 0.
				if (cambiadorHairMale == HairsMale.Length - 1) {
					cambiadorHairMale = 0;
				} else {
					cambiadorHairMale = cambiadorHairMale + 1;
				}

				int oldvalue = cambiadorHairMale;
				if (oldvalue == cambiadorHairMale) {
					for (int i = 0; i < HairsMale.Length; i++) {
						HairsMale [i].SetActive (false);
					}
					HairsMale [oldvalue].SetActive (true);
				}

			} else {

				if (cambiadorHairFemale == HairsFemale.Length - 1) {
					cambiadorHairFemale = 0;
				} else {
					cambiadorHairFemale = cambiadorHairFemale + 1;
				}

				int oldvalue = cambiadorHairFemale;
				if (oldvalue == cambiadorHairFemale) {
					for (int i = 0; i < HairsFemale.Length; i++) {
						HairsFemale [i].SetActive (false);
					}
					HairsFemale [oldvalue].SetActive (true);
				}
			}
		}

		// Male hair pricing: index 0 is free, and indices 1 to 11 cost 60, 80, 90, 110, 130, 150,
		// 180, 220, 260, 310 and 310. An index whose flag is 1 costs 0 and its label reads *Owned.
		if (Genero == false) {

			if (cambiadorHairMale == 0) {
				
				TextAccess.text = "*Owned";
				prizeHair = 0;
				// The free default also sets item, to hairmale0.
				item = "hairmale0";
			} else if (cambiadorHairMale == 1) {
				if (hairmale1 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					// Example: stepping to male hair 1 while hairmale1 is 0 gives prizeHair 60, so
					// the total becomes 60 once the other categories are zeroed below.
					prizeHair = 60;
					item = "hairmale1";
				}

			} else if (cambiadorHairMale == 2) {
				if (hairmale2 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 80;
					item = "hairmale2";
				}
			} else if (cambiadorHairMale == 3) {
				if (hairmale3 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 90;
					item = "hairmale3";
				}


			} else if (cambiadorHairMale == 4) {
				if (hairmale4 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 110;
					item = "hairmale4";
				}

			} else if (cambiadorHairMale == 5) {
				if (hairmale5 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 130;
					item = "hairmale5";
				}

			} else if (cambiadorHairMale == 6) {
				if (hairmale6 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 150;
					item = "hairmale6";
				}


			} else if (cambiadorHairMale == 7) {
				if (hairmale7 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 180;
					item = "hairmale7";
				}

			} else if (cambiadorHairMale == 8) {
				if (hairmale8 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 220;
					item = "hairmale8";
				}

			} else if (cambiadorHairMale == 9) {
				if (hairmale9 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 260;
					item = "hairmale9";
				}

			} else if (cambiadorHairMale == 10) {

				if (hairmale10 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 310;
					item = "hairmale10";
				}

			}else if (cambiadorHairMale == 11) {

				if (hairmale11 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 310;
					item = "hairmale11";
				}

			}

		} else {

			// Female hairs 1 to 10 use the same price table as the first ten male hairs.
			if (cambiadorHairFemale == 0) {
				
				TextAccess.text = "*Owned";
				prizeHair = 0;
			} else if (cambiadorHairFemale == 1) {
				if (hairfemale1 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
					// For owned female hair 1, the save button is also shown and the buy button
					// hidden directly, besides the zero price.
					SaveButton.SetActive (true);
					buyButton.SetActive (false);

				} else {
					TextAccess.text = "*Not Owned";
					prizeHair = 60;
					item = "hairfemale1";
				}

			} else if (cambiadorHairFemale == 2) {
				if (hairfemale2 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 80;
					item = "hairfemale2";
				}
			} else if (cambiadorHairFemale == 3) {
				if (hairfemale3 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 90;
					item = "hairfemale3";
				}


			} else if (cambiadorHairFemale == 4) {
				if (hairfemale4 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 110;
					item = "hairfemale4";
				}

			} else if (cambiadorHairFemale == 5) {
				if (hairfemale5 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 130;
					item = "hairfemale5";
				}

			} else if (cambiadorHairFemale == 6) {
				if (hairfemale6 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 150;
					item = "hairfemale6";
				}


			} else if (cambiadorHairFemale == 7) {
				if (hairfemale7 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 180;
					item = "hairfemale7";
				}

			} else if (cambiadorHairFemale == 8) {
				if (hairfemale8 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 220;
					item = "hairfemale8";
				}

			} else if (cambiadorHairFemale == 9) {
				if (hairfemale9 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 260;
					item = "hairfemale9";
				}

			} else if (cambiadorHairFemale == 10) {

				if (hairfemale10 == 1) {
					TextAccess.text = "*Owned";
					prizeHair = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHair = 310;
					item = "hairfemale10";
				}

			}
		}

		// The total is refreshed before the resets below; Update recomputes it on the next frame,
		// after the hat and outfit prices are cleared.
		FinalDesicion();




		// A pending unowned hat is dropped: both genders' hat index goes back to 0 and only hat 0
		// stays visible, so at most one category carries a price.
		if (prizeHat > 0) {
			prizeHat = 0;
			cambiadorhatFemale = 0;
			cambiadorhatMale = 0;
			for (int i = 0; i < HatsFemale.Length; i++) {
				HatsFemale [i].SetActive (false);
			}
			HatsFemale [cambiadorhatFemale].SetActive (true);
			for (int i = 0; i < HatsMale.Length; i++) {
				HatsMale [i].SetActive (false);
			}
			HatsMale [cambiadorhatMale].SetActive (true);
		}

		// A pending unowned outfit is dropped the same way, and outfit texture 0 goes back onto
		// the outfit materials.
		if (prizeOutfit > 0) {
			prizeOutfit = 0;
			cambiadorOutfitFemale = 0;
			cambiadorOutfitMale = 0;
			OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
			OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
			OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);
		}

		// Hair and hat exclude each other: any non-default hair for either gender sets both hat
		// indices and prizeHat to 0 and hides the hat objects, hat 0 included.
		if (cambiadorHairMale != 0 || cambiadorHairFemale != 0) {
			for (int i = 0; i < HatsFemale.Length; i++) {
				cambiadorhatFemale = 0;
				cambiadorhatMale = 0;
				prizeHat = 0;
				HatsFemale [i].SetActive (false);
				HatsMale [i].SetActive (false);
			}

		}

	}

	/// <summary>
	/// Hat counterpart of changeHair: it steps and wraps the current gender's hat index, shows that
	/// hat and prices it from the hat flags shared by both genders. It then cancels pending hair
	/// and outfit purchases, and returns hair to the default while any hat other than 0 is worn.
	/// </summary>
	public void changeHat(bool pos){
		bool posmas = true;
		if (pos == false) {
			if (Genero == false) {
				// Going back from 0 wraps to the last hat; with 21 hats, that is index 20.
				if (cambiadorhatMale == 0) {
					cambiadorhatMale = HatsMale.Length - 1;
				} else {
					cambiadorhatMale = cambiadorhatMale - 1;
				}

				int oldvalue = cambiadorhatMale;
				if (oldvalue == cambiadorhatMale) {
					for (int i = 0; i < HatsMale.Length; i++) {
						HatsMale [i].SetActive (false);
					}
					HatsMale [oldvalue].SetActive (true);
				}

			} else {
				if (cambiadorhatFemale == 0) {
					cambiadorhatFemale = HatsFemale.Length - 1;
				} else {
					cambiadorhatFemale = cambiadorhatFemale - 1;
				}

				int oldvalue = cambiadorhatFemale;
				if (oldvalue == cambiadorhatFemale) {
					for (int i = 0; i < HatsFemale.Length; i++) {
						HatsFemale [i].SetActive (false);
					}
					HatsFemale [oldvalue].SetActive (true);
				}
			}

		} else if (pos == posmas) {
			if (Genero == false) {

				if (cambiadorhatMale == HatsMale.Length - 1) {
					cambiadorhatMale = 0;
				} else {
					cambiadorhatMale = cambiadorhatMale + 1;
				}

				int oldvalue = cambiadorhatMale;
				if (oldvalue == cambiadorhatMale) {
					for (int i = 0; i < HatsMale.Length; i++) {
						HatsMale [i].SetActive (false);
					}
					HatsMale [oldvalue].SetActive (true);
				}

			} else {

				if (cambiadorhatFemale == HatsFemale.Length - 1) {
					cambiadorhatFemale = 0;
				} else {
					cambiadorhatFemale = cambiadorhatFemale + 1;
				}

				int oldvalue = cambiadorhatFemale;
				if (oldvalue == cambiadorhatFemale) {
					for (int i = 0; i < HatsFemale.Length; i++) {
						HatsFemale [i].SetActive (false);
					}
					HatsFemale [oldvalue].SetActive (true);
				}
			}
		}

		// Hat prices for indices 1 to 20 rise from 80 to 420 in steps. The male and female tables
		// match except at index 6, which costs 170 for male and 200 for female.
		if (Genero == false) {

			if (cambiadorhatMale == 0) {
				
				TextAccess.text = "*Owned";
				prizeHat = 0;
			} else if (cambiadorhatMale == 1) {
				if (hat1 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					// Example: an unbought hat 1 gives prizeHat 80 and item hat1.
					prizeHat = 80;
					item = "hat1";
				}
			} else if (cambiadorhatMale == 2) {
				if (hat2 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 100;
					item = "hat2";
				}
			} else if (cambiadorhatMale == 3) {
				if (hat3 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 120;
					item = "hat3";
				}


			} else if (cambiadorhatMale == 4) {
				if (hat4 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 140;
					item = "hat4";
				}

			} else if (cambiadorhatMale == 5) {
				if (hat5 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 170;
					item = "hat5";
				}

			} else if (cambiadorhatMale == 6) {
				if (hat6 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 170;
					item = "hat6";
				}


			} else if (cambiadorhatMale == 7) {
				if (hat7 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 200;
					item = "hat7";
				}

			} else if (cambiadorhatMale == 8) {
				if (hat8 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 200;
					item = "hat8";
				}

			} else if (cambiadorhatMale == 9) {
				if (hat9 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 240;
					item = "hat9";
				}

			} else if (cambiadorhatMale == 10) {

				if (hat10 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 240;
					item = "hat10";
				}

			}else if (cambiadorhatMale == 11) {

				if (hat11 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 240;
					item = "hat11";
				}

			}else if (cambiadorhatMale == 12) {

				if (hat12 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 290;
					item = "hat12";
				}

			}else if (cambiadorhatMale == 13) {

				if (hat13 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 290;
					item = "hat13";
				}

			}else if (cambiadorhatMale == 14) {

				if (hat14 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 290;
					item = "hat14";
				}

			}else if (cambiadorhatMale == 15) {

				if (hat15 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 350;
					item = "hat15";
				}

			}else if (cambiadorhatMale == 16) {

				if (hat16 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 350;
					item = "hat16";
				}

			}else if (cambiadorhatMale == 17) {

				if (hat17 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 350;
					item = "hat17";
				}

			}else if (cambiadorhatMale == 18) {

				if (hat18 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 420;
					item = "hat18";
				}

			}else if (cambiadorhatMale == 19) {

				if (hat19 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 420;
					item = "hat19";
				}

			}else if (cambiadorhatMale == 20) {

				if (hat20 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 420;
					item = "hat20";
				}

			}

		} else {

			if (cambiadorhatFemale == 0) {
				TextAccess.text = "*Owned";
				prizeHat = 0;
			} else if (cambiadorhatFemale == 1) {
				// For owned female hat 1, the save button is also shown and the buy button hidden
				// directly.
				if (hat1 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
					SaveButton.SetActive (true);
					buyButton.SetActive (false);
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 80;
					item = "hat1";
				}

			} else if (cambiadorhatFemale == 2) {
				if (hat2 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 100;
					item = "hat2";
				}
			} else if (cambiadorhatFemale == 3) {
				if (hat3 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 120;
					item = "hat3";
				}


			} else if (cambiadorhatFemale == 4) {
				if (hat4 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 140;
					item = "hat4";
				}

			} else if (cambiadorhatFemale == 5) {
				if (hat5 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 170;
					item = "hat5";
				}

			} else if (cambiadorhatFemale == 6) {
				if (hat6 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 200;
					item = "hat6";
				}


			} else if (cambiadorhatFemale == 7) {
				if (hat7 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 200;
					item = "hat7";
				}

			} else if (cambiadorhatFemale == 8) {
				if (hat8 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 200;
					item = "hat8";
				}

			} else if (cambiadorhatFemale == 9) {
				if (hat9 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeHat = 240;
					item = "hat9";
				}

			} else if (cambiadorhatFemale == 10) {

				if (hat10 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 240;
					item = "hat10";
				}

			}else if (cambiadorhatFemale == 11) {

				if (hat11 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 240;
					item = "hat11";
				}

			}else if (cambiadorhatFemale == 12) {

				if (hat12 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 290;
					item = "hat12";
				}

			}else if (cambiadorhatFemale == 13) {

				if (hat13 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 290;
					item = "hat13";
				}

			}else if (cambiadorhatFemale == 14) {

				if (hat14 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 290;
					item = "hat14";
				}

			}else if (cambiadorhatFemale == 15) {

				if (hat15 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 350;
					item = "hat15";
				}

			}else if (cambiadorhatFemale == 16) {

				if (hat16 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 350;
					item = "hat16";
				}

			}else if (cambiadorhatFemale == 17) {

				if (hat17 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 350;
					item = "hat17";
				}

			}else if (cambiadorhatFemale == 18) {

				if (hat18 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 420;
					item = "hat18";
				}

			}else if (cambiadorhatFemale == 19) {

				if (hat19 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 420;
					item = "hat19";
				}

			}else if (cambiadorhatFemale == 20) {

				if (hat20 == 1) {
					TextAccess.text = "*Owned";
					prizeHat = 0;
				} else {
					
					TextAccess.text = "*Not Owned";
					prizeHat = 420;
					item = "hat20";
				}

			}

		}

		// Refreshes the display before the resets below, as in changeHair.
		FinalDesicion();

		// A pending unowned hair is dropped: both hair indices go back to 0 and only hair 0 is
		// shown.
		if (prizeHair > 0) {
			prizeHair = 0;
			cambiadorHairFemale = 0;
			for (int i = 0; i < HairsFemale.Length; i++) {
				HairsFemale [i].SetActive (false);
			}
			HairsFemale [cambiadorHairFemale].SetActive (true);
			cambiadorHairMale = 0;
			for (int i = 0; i < HairsMale.Length; i++) {
				HairsMale [i].SetActive (false);
			}
			HairsMale [cambiadorHairMale].SetActive (true);
		}

		// A pending unowned outfit is dropped, and outfit texture 0 goes back onto the outfit
		// materials.
		if (prizeOutfit > 0) {
			prizeOutfit = 0;
			cambiadorOutfitFemale = 0;
			cambiadorOutfitMale = 0;
			OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
			OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
			OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);
		}

		// While either gender has a hat other than 0, both hair indices and prizeHair go back to
		// 0, every hair object is hidden and hair 0 is shown again.
		if (cambiadorhatMale != 0 || cambiadorhatFemale != 0) {
			for (int i = 0; i < HairsFemale.Length; i++) {
				cambiadorHairFemale = 0;
				prizeHair = 0;
				HairsFemale [i].SetActive (false);
			}
			for (int i = 0; i < HairsMale.Length; i++) {
				cambiadorHairMale = 0;
				prizeHair = 0;
				HairsMale [i].SetActive (false);
			}
			HairsFemale [cambiadorHairFemale].SetActive (true);
			HairsMale [cambiadorHairFemale].SetActive (true);

		}

	}

	/// <summary>
	/// Steps the current gender's skin index with the same wrap-around and puts the matching
	/// texture on the skin material. prizeSkin is only ever assigned 0 in this class, so skins
	/// never add to the total.
	/// </summary>
	public void changeSkin(bool pos){
		bool posmas = true;
		if (pos == false) {
			if (Genero == false) {
				// Example with 3 male skins: going back from 0 selects 2, and going forward from 2
				// selects 0.
				if (cambiadorSkinMale == 0) {
					cambiadorSkinMale = SkinMale.Length - 1;
					SkinMaterialMale.SetTexture ("_MainTex", SkinMale [cambiadorSkinMale]);
				} else {
					cambiadorSkinMale = cambiadorSkinMale -1;
					SkinMaterialMale.SetTexture ("_MainTex", SkinMale [cambiadorSkinMale]);
				}
			} else {
				if (cambiadorSkinFemale == 0) {
					cambiadorSkinFemale = SkinFemale.Length - 1;
					SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [cambiadorSkinFemale]);
				} else {
					cambiadorSkinFemale = cambiadorSkinFemale -1;
					SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [cambiadorSkinFemale]);
				}
			}

		} else if (pos == posmas) {
			if (Genero == false) {

				if (cambiadorSkinMale == SkinMale.Length - 1) {
					cambiadorSkinMale = 0;
					SkinMaterialMale.SetTexture ("_MainTex", SkinMale [cambiadorSkinMale]);
				} else {
					cambiadorSkinMale = cambiadorSkinMale +1;
					SkinMaterialMale.SetTexture ("_MainTex", SkinMale [cambiadorSkinMale]);
				}
			} else {
				if (cambiadorSkinFemale == SkinFemale.Length - 1) {
					cambiadorSkinFemale = 0;
					SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [cambiadorSkinFemale]);
				} else {
					cambiadorSkinFemale = cambiadorSkinFemale +1;
					SkinMaterialFemale.SetTexture ("_MainTex", SkinFemale [cambiadorSkinFemale]);
				}
			}

		}

		// The label is set to *Owned and prizeSkin to 0 for male skins 0 to 2 and for every female
		// skin.
		if (Genero == false) {

			if (cambiadorSkinMale == 0) {
				TextAccess.text = "*Owned";
				prizeSkin = 0;
			} else if (cambiadorSkinMale == 1) {
				TextAccess.text = "*Owned";
				prizeSkin = 0;
			} else if (cambiadorSkinMale == 2) {
				TextAccess.text = "*Owned";
				prizeSkin = 0;
			}

		} else {
			TextAccess.text = "*Owned";
			prizeSkin = 0;
		}

	}

	/// <summary>
	/// Steps the current gender's outfit index with wrap-around and puts the matching texture on
	/// the outfit material, or on both outfit materials for female. It then prices the outfit from
	/// the outfit flags and drops any pending hair or hat purchase.
	/// </summary>
	public void changeOutfit(bool pos){
		bool posmas = true;
		if (pos == false) {
			if (Genero == false) {
				if (cambiadorOutfitMale == 0) {
					cambiadorOutfitMale = OutfitMale.Length - 1;
					OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
					OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);
				} else {
					cambiadorOutfitMale = cambiadorOutfitMale -1;
					OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
					OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);

				}
			} else {
				if (cambiadorOutfitFemale == 0) {
					cambiadorOutfitFemale = OutfitFemale.Length - 1;
					OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
					OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
				} else {
					cambiadorOutfitFemale = cambiadorOutfitFemale -1;
					OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
					OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
				}
			}

		} else if (pos == posmas) {
			if (Genero == false) {

				if (cambiadorOutfitMale == OutfitMale.Length - 1) {
					cambiadorOutfitMale = 0;
					OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
					OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);
				} else {
					cambiadorOutfitMale = cambiadorOutfitMale +1;
					OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
					OutfitMaterialMale.SetTexture ("_MainTex", OutfitMale [cambiadorOutfitMale]);
				}
			} else {
				if (cambiadorOutfitFemale == OutfitFemale.Length - 1) {
					cambiadorOutfitFemale = 0;
					OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
					OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
				} else {
					cambiadorOutfitFemale = cambiadorOutfitFemale +1;
					OutfitMaterialFemaleTop.SetTexture ("_MainTex", OutfitFemaleTop [cambiadorOutfitFemale]);
					OutfitMaterialFemale.SetTexture ("_MainTex", OutfitFemale [cambiadorOutfitFemale]);
				}
			}

		}

		// Outfit prices for indices 1 to 10 are the same for both genders: 90, 110, 130, 160, 190,
		// 230, 270, 330, 390 and 470, or 0 once the flag is 1.
		if (Genero == false) {

		if (cambiadorOutfitMale == 0) {
				
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
		} else if (cambiadorOutfitMale == 1) {
			if (outmale1 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				// Example: male outfit 1 while outmale1 is 0 gives prizeOutfit 90 and item
				// outmale1.
				prizeOutfit = 90;
					item = "outmale1";
			}

		} else if (cambiadorOutfitMale == 2) {
			if (outmale2 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 110;
					item = "outmale2";
			}

		} else if (cambiadorOutfitMale == 3) {
			if (outmale3 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 130;
					item = "outmale3";
			}

		} else if (cambiadorOutfitMale == 4) {
			if (outmale4 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 160;
					item = "outmale4";
			}

		} else if (cambiadorOutfitMale == 5) {
			if (outmale5 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 190;
					item = "outmale5";
			}

		} else if (cambiadorOutfitMale == 6) {
			if (outmale6 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 230;
					item = "outmale6";
			}

		} else if (cambiadorOutfitMale == 7) {
			if (outmale7 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 270;
					item = "outmale7";
			}

		} else if (cambiadorOutfitMale == 8) {
			if (outmale8 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 330;
					item = "outmale8";
			}

		} else if (cambiadorOutfitMale == 9) {
			if (outmale9 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 390;
					item = "outmale9";
			}

		} else if (cambiadorOutfitMale == 10) {

			if (outmale10 == 1) {
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else {
				TextAccess.text = "*Not Owned";
				prizeOutfit = 470;
					item = "outmale10";
			}

		}
		
		} else {

			if (cambiadorOutfitFemale == 0) {
				
				TextAccess.text = "*Owned";
				prizeOutfit = 0;
			} else if (cambiadorOutfitFemale == 1) {
				if (outfemale1 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 90;
					item = "outfemale1";
				}

			} else if (cambiadorOutfitFemale == 2) {
				if (outfemale2 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 110;
					item = "outfemale2";
				}

			} else if (cambiadorOutfitFemale == 3) {
				if (outfemale3 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 130;
					item = "outfemale3";
				}

			} else if (cambiadorOutfitFemale == 4) {
				if (outfemale4 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 160;
					item = "outfemale4";
				}

			} else if (cambiadorOutfitFemale == 5) {
				if (outfemale5 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 190;
					item = "outfemale5";
				}

			} else if (cambiadorOutfitFemale == 6) {
				if (outfemale6 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 230;
					item = "outfemale6";
				}

			} else if (cambiadorOutfitFemale == 7) {
				if (outfemale7 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 270;
					item = "outfemale7";
				}

			} else if (cambiadorOutfitFemale == 8) {
				if (outfemale8 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 330;
					item = "outfemale8";
				}

			} else if (cambiadorOutfitFemale == 9) {
				if (outfemale9 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 390;
					item = "outfemale9";
				}

			} else if (cambiadorOutfitFemale == 10) {

				if (outfemale10 == 1) {
					TextAccess.text = "*Owned";
					prizeOutfit = 0;
				} else {
					TextAccess.text = "*Not Owned";
					prizeOutfit = 470;
					item = "outfemale10";
				}

			}

		}

		// Refreshes the display before the other categories are cleared.
		FinalDesicion();

		// Pending hair and hat purchases are cancelled so that only the outfit price remains.
		if (prizeHair > 0) {
			prizeHair = 0;
			cambiadorHairFemale = 0;
			for (int i = 0; i < HairsFemale.Length; i++) {
				HairsFemale [i].SetActive (false);
			}
			HairsFemale [cambiadorHairFemale].SetActive (true);
			cambiadorHairMale = 0;
			for (int i = 0; i < HairsMale.Length; i++) {
				HairsMale [i].SetActive (false);
			}
			HairsMale [cambiadorHairMale].SetActive (true);
		}

		// The hat reset puts both genders back on hat 0, the default shown after a cancelled hat
		// purchase.
		if (prizeHat > 0) {
			prizeHat = 0;
			cambiadorhatFemale = 0;
			cambiadorhatMale = 0;
			for (int i = 0; i < HatsFemale.Length; i++) {
				HatsFemale [i].SetActive (false);
			}
			HatsFemale [cambiadorhatFemale].SetActive (true);
			for (int i = 0; i < HatsMale.Length; i++) {
				HatsMale [i].SetActive (false);
			}
			HatsMale [cambiadorhatMale].SetActive (true);
		}

	}

	/// <summary>
	/// Closes the confirmation panel and loads the BuyCurrentMenu scene.
	/// </summary>
	public void GotoStoreCurrency(){
		BuyCustom.SetActive(false);
		SceneManager.LoadScene ("BuyCurrentMenu");
	}
	/// <summary>
	/// Drives the promotion panel: ok shows it, cancel hides it, and acepted closes every dialog,
	/// shows the model for the current gender and refreshes the coin text from
	/// CurrencyLogic.CurrentMoney. Any other string does nothing.
	/// </summary>
	public void CurrentPromotion(string des){
		switch (des) {

			case "ok": // showpromotion
				buyPromotion.SetActive(true);
				break;
			case "cancel": // ingnore promotion
				buyPromotion.SetActive(false);
				break;
			case "acepted": // acept Promotion
				// Genero false shows the male model and hides the female one; true does the
				// reverse.
				playerMale.SetActive(Genero == false);
				playerFemale.SetActive(Genero);
				CurrentText.text = CurrencyLogic.CurrentMoney.ToString();
				CurrencyInsufficient.SetActive (false);
				buyPromotion.SetActive(false);
				BuyCustom.SetActive (false);
				break;
		}

	}
	/// <summary>
	/// Switches between the customisation and training tabs: Custom opens the customisation panel
	/// and any other string opens the training panel. Each call disables the open tab's buttons and
	/// enables the other tab's.
	/// </summary>
	public void Customization(string menuEdit){
		if (menuEdit=="Custom") {
		// SelectPanel1 marks the custom tab, while SelectPanel2 in the other branch marks
		// training.
		SelectPanel.sprite = SelectPanel1;
			EditTrainingPanel.SetActive (false);
			Editcustompanel.SetActive (true);
			TrainingButton.interactable = true;
			TextTrainingButton.interactable = true;
			CustomButton.interactable = false;
			textCustomButton.interactable = false;
			SelectPanelCustom.enabled = false;
			SelectPanelTraining.enabled = true;
		} else {
			SelectPanel.sprite = SelectPanel2;
			Editcustompanel.SetActive (false);
			EditTrainingPanel.SetActive (true);
			TrainingButton.interactable = false;
			TextTrainingButton.interactable = false;
			CustomButton.interactable = true;
			textCustomButton.interactable = true;
			SelectPanelCustom.enabled = true;
			SelectPanelTraining.enabled = false;
		}		
	}
}
