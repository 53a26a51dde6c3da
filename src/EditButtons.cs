/*
 * Hover-style colour swaps for menu buttons. changeColorIn and changeColorOut recolour the Image
 * and Text at the same index, so both arrays must be in the same order and hold index opc.
 */
using UnityEngine;
using UnityEngine.UI;

public class EditButtons : MonoBehaviour {
	
	#region SETTINGS
	public Image[] buttons;
	public Text[] text;
	public Color Incolorbuttons;
	public Color Outcolorbuttons;
	public Color Incolortext;
	public Color Outcolortext;
	#endregion
	#region ViewCONTROLLERS
	#endregion
	
	
	
	#region CHANGES
	
	
	
	
	public void changeColorIn(int opc){
		
		
		
		buttons [opc].color = Incolorbuttons;
		text [opc].color = Incolortext;
	}
	public void changeColorOut(int opc){
		
		
		
		buttons [opc].color = Outcolorbuttons;
		text[opc].color = Outcolortext;
	}

	
	#endregion
}
