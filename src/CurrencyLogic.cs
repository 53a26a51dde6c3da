/*
 * Drives the character store screen. It loads the coin balance into the static CurrentMoney, which
 * other scripts read and change, and redraws it in CurrentText every frame. Each frame it also
 * copies the saved skin choices into customplayer and zeroes its price totals. Button handlers
 * switch among the hair, hat, top and bottom panels, show a first hair preview for the current
 * gender, and show or hide the purchase result panels.
 */
using UnityEngine;
using UnityEngine.UI;

public class CurrencyLogic : MonoBehaviour {
	
	
	
	// Textures
	
	[Header("HAIRS")]
	public GameObject menuSpriteHairs;
	public Image ImagenAtrasHair;
	public Image ImagenAdelanteHair;
	public Image ImagenSeleHair;
	// Hairs
	public Sprite[] ItemsHairGUIMale;
	public Sprite[] ItemsHairGUIFemale;

	[Header("HAT")]
	public GameObject menuSpriteHat;
	[Space(10)]
	public Image ImagenAtrasHat;
	public Image ImagenAdelanteHat;
	public Image ImagenSeleHat;
	//hats
	public Sprite[] ItemsHatGUIMale;
	public Sprite[] ItemsHatGUIFemale;

	[Header("TOP")]
	// Top
	public GameObject menuSpriteTop;
	[Space(10)]
	public Image ImagenAtrasTop;
	public Image ImagenAdelanteTop;
	public Image ImagenSeleTop;
	//tops
	public Sprite[] ItemsTopGUIMale;
	public Sprite[] ItemsTopGUIFemale;
	

	[Header("BOTTOMS")]
	//Bottoms
	public GameObject menuSpriteBottom;
	[Space(10)]
	public Image ImagenAtrasBottom;
	public Image ImagenAdelanteBottom;
	public Image ImagenSeleBottom;
	//bottoms
	public Sprite[] ItemsBottomsGUIMale;
	public Sprite[] ItemsBottomsGUIFemale;
	
	
	//COSTUMIZACION

	//Stores

	[Header("ACCESOS")]
	public GameObject StoreSuccesfull;
	public GameObject StoreNotsuccefull;
	public GameObject StoreAct;
	
	private int prize;
	private string Nameitem;
	public Text CurrentText;
	/// <summary>
	/// Shared across scenes and scripts; it is only as fresh as the last PlayerPrefs read of
	/// current.
	/// </summary>
	public static int CurrentMoney = 0;
	
	
	
	
	void Start () {
	
		CurrentMoney = PlayerPrefs.GetInt ("current");
	
	}
	
	
	void Update () {
		DesactivarItems ();
		CurrentText.text = CurrentMoney.ToString();

	}
	
	/// <summary>
	/// Shows exactly one of the four item panels; an unknown string leaves all four as they were.
	/// </summary>
	public void EditSprite(string charac){ // Clase que permite cambiar la visualizacion del widget de la tienda dependiendo de que se selecciona. 
		
		
		if (charac == "hair") {
			menuSpriteHairs.SetActive(true);
			menuSpriteHat.SetActive(false);
			menuSpriteTop.SetActive(false);
			menuSpriteBottom.SetActive(false);
		} 
		
		else if (charac == "hat") {
			menuSpriteHairs.SetActive(false);
			menuSpriteHat.SetActive(true);
			menuSpriteTop.SetActive(false);
			menuSpriteBottom.SetActive(false);
		}
		
		else if (charac == "top") {
			menuSpriteHairs.SetActive(false);
			menuSpriteHat.SetActive(false);
			menuSpriteTop.SetActive(true);
			menuSpriteBottom.SetActive(false);
		}
		
		else if (charac == "bottom") {
			menuSpriteHairs.SetActive(false);
			menuSpriteHat.SetActive(false);
			menuSpriteTop.SetActive(false);
			menuSpriteBottom.SetActive(true);
		}
	}
	public void HairSeleccion(int change) {
		// Only 1 is handled. A generoFinal of 0 shows the first Male hair sprite and any other
		// value shows the first Female one; other values of change do nothing.
		switch (change) 
		{
		case 1:
			if(customplayer.generoFinal == 0){
				ImagenSeleHair.sprite = ItemsHairGUIMale[0];
			} else {
				ImagenSeleHair.sprite = ItemsHairGUIFemale[0];
			}
			break;
			
		default:
			break;
		}

	}
	
	/// <summary>
	/// yes hides the store and shows the success panel; no hides all three panels; any other string
	/// does nothing.
	/// </summary>
	public void accessBuy(string completebuy){
		if (completebuy == "yes") {
			StoreAct.SetActive(false);
			StoreSuccesfull.SetActive(true);
			StoreNotsuccefull.SetActive(false);
		} else if (completebuy == "no") {
			StoreAct.SetActive(false);
			StoreSuccesfull.SetActive(false);
			StoreNotsuccefull.SetActive(false);
		}
	}
	
	private void DesactivarItems(){
		
		loadPlayerPrefs ();

		if (customplayer.hat1 == 1) {

		} 
		
		if (customplayer.hat3 == 1) {

		}
		
	}
	
	/// <summary>
	/// Runs every frame through Update, so any price total set on customplayer is reset to 0 on the
	/// next frame. Missing skin keys read as 0.
	/// </summary>
	private void loadPlayerPrefs(){ // Sistema que esta alimentando a la clase de customizacion acerca de que opciones tiene cada vez que entra al menu de customizacion
		customplayer.cambiadorSkinMale = PlayerPrefs.GetInt ("skinprefmale");
		customplayer.cambiadorSkinFemale = PlayerPrefs.GetInt ("skinprefemale");

		customplayer.TotalPrize = 0;
		customplayer.prizeSkin = 0;
		customplayer.prizeHat = 0;
		customplayer.prizeOutfit = 0;
		customplayer.prizeHair = 0;
		
	}
	
	
	
}
